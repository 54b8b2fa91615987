/*
 * Encrypts a string with Rijndael under a fixed 32-byte key and 16-byte IV and returns Base64, and
 * reverses that for decryption. Each call builds a new transform from the same two static arrays,
 * so text from EncryptData decrypts only with these exact values.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace ClockSettings
{
    static internal class CryptoManager
    {
        //The key used to lock / unlock the encryption / decryption
        //Note: Make sure it has 32 bytes
        private static byte[] key =
        {
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
        };
        /// <summary>
        /// Sixteen bytes matches Rijndael's default 128-bit block size, which CreateEncryptor and
        /// CreateDecryptor require of the IV.
        /// </summary>
        private static byte[] IV = new byte[16];

        /// <summary>
        /// Uses an encryption key to encrypt the string
        /// </summary>
        public static string EncryptData(string plainText)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                ICryptoTransform encryptor = new RijndaelManaged().CreateEncryptor(key, IV);

                using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                using (StreamWriter sw = new StreamWriter(cs))
                    sw.Write(plainText);

                // The writer and CryptoStream are disposed before this line, so the final padded
                // block has been flushed into ms; ToArray still works although ms is closed by
                // then.
                return Convert.ToBase64String(ms.ToArray());
            }
        }
        public static string DecryptData(string encrypted)
        {
            string plaintext = string.Empty;
            // Input that is not valid Base64 throws here, before any decryption starts.
            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(encrypted)))
            {
                ICryptoTransform decryptor = new RijndaelManaged().CreateDecryptor(key, IV);
                using (CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                using (StreamReader sr = new StreamReader(cs))
                    plaintext = sr.ReadToEnd();
            }
            return plaintext;
        }
    }
}
