using System;
using System.IO;
using System.Security.Cryptography;

namespace ClockSettings
{
    static internal class CryptoManager
    {
        //The key used to lock / unlock the encryption / decryption
        //Note: Make sure it has 32 bytes
        // This project's own key: settings files of other installations do not open with it.
        private static byte[] key =
        {
            0x43, 0x59, 0x4D, 0x45, 0x54, 0x52, 0x41, 0x2D, 0x33, 0x33, 0x78, 0x78, 0x2D, 0x63, 0x6C, 0x6F,
            0x63, 0x6B, 0x2D, 0x73, 0x65, 0x74, 0x74, 0x69, 0x6E, 0x67, 0x73, 0x2D, 0x6B, 0x65, 0x79, 0x21
        };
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

                return Convert.ToBase64String(ms.ToArray());
            }
        }
        public static string DecryptData(string encrypted)
        {
            string plaintext = string.Empty;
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
