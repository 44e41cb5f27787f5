// Stand-in for the CRC32.Crc32 checksum class the download code uses: the CRC-32 comes from
// System.IO.Hashing.
using System;
using System.IO;

namespace CRC32
{
    public class Crc32
    {
        private readonly System.IO.Hashing.Crc32 m_crc = new System.IO.Hashing.Crc32();

        public long Value
        {
            get { return m_crc.GetCurrentHashAsUInt32(); }
        }

        public void Update(byte[] buffer, int offset, int count)
        {
            m_crc.Append(new ReadOnlySpan<byte>(buffer, offset, count));
        }

        public static long GetFileCRC32(string path)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                System.IO.Hashing.Crc32 crc = new System.IO.Hashing.Crc32();
                crc.Append(stream);
                return crc.GetCurrentHashAsUInt32();
            }
        }
    }
}
