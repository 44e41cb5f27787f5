// Stands in for the game's server: the newer game version it offers in the version check's answer
// when it was started with one (--update VERSION FILE), forced with --forced.
using System;
using System.IO;
using com.belnera.smash.proto;

namespace SmashGameServer
{
    /// <summary>
    /// The game's package for version is a file of the data folder, which the server serves by GET
    /// at url; the answer's checksum is the CRC-32 of the file as it is when the answer is made.
    /// </summary>
    public class GameUpdate
    {
        private readonly string m_version;
        private readonly string m_file;
        private readonly string m_url;

        public GameUpdate(string version, string file, string url)
        {
            m_version = version;
            m_file = file;
            m_url = url;
        }

        /// <summary>
        /// The version is offered as a forced update (VersionRsp.forced = 1).
        /// </summary>
        public bool Forced { get; set; }

        /// <summary>
        /// Offers the version in rsp when it is newer than the client's.
        /// </summary>
        public void Offer(string clientVersion, VersionRsp rsp)
        {
            Version client, offered;
            if (!Version.TryParse(clientVersion, out client) || !Version.TryParse(m_version, out offered) || offered <= client)
            {
                return;
            }
            System.IO.Hashing.Crc32 crc = new System.IO.Hashing.Crc32();
            using (FileStream package = File.OpenRead(m_file))
            {
                crc.Append(package);
            }
            rsp.gameVersion = m_version;
            rsp.downloadUrl = m_url;
            rsp.checksum = crc.GetCurrentHashAsUInt32().ToString();
            if (Forced)
            {
                rsp.forced = 1;
            }
        }
    }
}
