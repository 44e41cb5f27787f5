using System;
using System.Security.Cryptography;

namespace com.belnera.security.wisper
{
    /// <summary>
    /// Rijndael with a 128-bit block (AES), CBC mode and PKCS7 padding, under the key the server gave
    /// at login (16, 24 or 32 bytes). Encrypt returns a fresh random IV followed by the cipher text.
    /// </summary>
    public class RijndaelCrypt
    {
        private readonly byte[] m_key;

        public RijndaelCrypt(byte[] key)
        {
            m_key = key;
        }

        public byte[] Encrypt(byte[] data)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = m_key;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                aes.GenerateIV();

                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    byte[] cipher = encryptor.TransformFinalBlock(data, 0, data.Length);
                    byte[] result = new byte[aes.IV.Length + cipher.Length];
                    Buffer.BlockCopy(aes.IV, 0, result, 0, aes.IV.Length);
                    Buffer.BlockCopy(cipher, 0, result, aes.IV.Length, cipher.Length);
                    return result;
                }
            }
        }
    }
}
