using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace LogicalCesiumFamily
{
    /// <summary>
    /// Encrypts and decrypts the text of scripts, script logs and backup files (AES, Base64 text),
    /// with the Key and IV its callers set (the project's own key; no original key is used).
    /// </summary>
    public static class CryptoString
    {
        public static byte[] Key { get; set; }

        public static byte[] IV { get; set; }

        /// <summary>
        /// Returns the Base64 text of the encrypted string, or an empty string on failure.
        /// </summary>
        public static string Encrypt(string plainText)
        {
            try
            {
                using (Rijndael aes = Rijndael.Create())
                using (ICryptoTransform encryptor = aes.CreateEncryptor(Key, IV))
                {
                    byte[] data = Encoding.UTF8.GetBytes(plainText);
                    return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the decrypted string, or an empty string when the text is not one Encrypt made
        /// with the same Key and IV.
        /// </summary>
        public static string Decrypt(string encryptedText)
        {
            try
            {
                using (Rijndael aes = Rijndael.Create())
                using (ICryptoTransform decryptor = aes.CreateDecryptor(Key, IV))
                {
                    byte[] data = Convert.FromBase64String(encryptedText.Trim());
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
