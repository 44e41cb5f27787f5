// Stand-in for Unity's UnityEngine.Texture2D: keeps only its size; PNG in reads the size, PNG out is a blank image.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public class Texture2D : Texture
    {
        private static readonly byte[] s_signature = { 137, 80, 78, 71, 13, 10, 26, 10 };
        private static uint[] s_crcTable;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        // Takes the size from the PNG's IHDR chunk; false (size kept) if the data is not a PNG.
        public bool LoadImage(byte[] data)
        {
            // Only PNG is read here, while Unity's LoadImage also takes JPG data and decodes the
            // pixels, not just the size.
            if (data == null || data.Length < 24)
                return false;
            for (int i = 0; i < s_signature.Length; i++)
            {
                if (data[i] != s_signature[i])
                    return false;
            }
            width = ReadInt32BigEndian(data, 16);
            height = ReadInt32BigEndian(data, 20);
            return true;
        }

        // A fully transparent RGBA PNG of this texture's size.
        public byte[] EncodeToPNG()
        {
            int w = Math.Max(width, 1);
            int h = Math.Max(height, 1);
            MemoryStream png = new MemoryStream();
            png.Write(s_signature, 0, s_signature.Length);

            byte[] ihdr = new byte[13];
            WriteInt32BigEndian(ihdr, 0, w);
            WriteInt32BigEndian(ihdr, 4, h);
            ihdr[8] = 8;
            ihdr[9] = 6;
            WriteChunk(png, "IHDR", ihdr);

            MemoryStream compressed = new MemoryStream();
            using (ZLibStream zlib = new ZLibStream(compressed, CompressionLevel.Optimal, true))
            {
                byte[] row = new byte[1 + w * 4];
                for (int y = 0; y < h; y++)
                    zlib.Write(row, 0, row.Length);
            }
            WriteChunk(png, "IDAT", compressed.ToArray());
            WriteChunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        private static void WriteChunk(Stream s, string type, byte[] data)
        {
            byte[] header = new byte[8];
            WriteInt32BigEndian(header, 0, data.Length);
            for (int i = 0; i < 4; i++)
                header[4 + i] = (byte)type[i];
            s.Write(header, 0, 8);
            s.Write(data, 0, data.Length);
            uint crc = 0xFFFFFFFFu;
            crc = Crc(crc, header, 4, 4);
            crc = Crc(crc, data, 0, data.Length);
            byte[] crcBytes = new byte[4];
            WriteInt32BigEndian(crcBytes, 0, (int)(crc ^ 0xFFFFFFFFu));
            s.Write(crcBytes, 0, 4);
        }

        private static uint Crc(uint crc, byte[] data, int offset, int count)
        {
            if (s_crcTable == null)
            {
                uint[] table = new uint[256];
                for (uint n = 0; n < 256; n++)
                {
                    uint c = n;
                    for (int k = 0; k < 8; k++)
                        c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                    table[n] = c;
                }
                s_crcTable = table;
            }
            for (int i = offset; i < offset + count; i++)
                crc = s_crcTable[(crc ^ data[i]) & 0xFF] ^ (crc >> 8);
            return crc;
        }

        private static int ReadInt32BigEndian(byte[] b, int offset)
        {
            return (b[offset] << 24) | (b[offset + 1] << 16) | (b[offset + 2] << 8) | b[offset + 3];
        }

        private static void WriteInt32BigEndian(byte[] b, int offset, int value)
        {
            b[offset] = (byte)(value >> 24);
            b[offset + 1] = (byte)(value >> 16);
            b[offset + 2] = (byte)(value >> 8);
            b[offset + 3] = (byte)value;
        }
    }
}
