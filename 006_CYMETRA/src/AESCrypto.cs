using System.Security.Cryptography;
using System.Text;

namespace CYMETRA
{
    /// <summary>
    /// AES of the TCP link: a command is encrypted whole into one chunk, and a received chunk is
    /// decrypted alone. Blocks are padded with zeros, which the readers strip. The key and IV are
    /// this project's own.
    /// </summary>
    public class AESCrypto
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("CYMETRA-TcpLink1");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("CYMETRA-TcpIv-01");

        private static SymmetricAlgorithm Create()
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.Zeros;
            aes.Key = Key;
            aes.IV = IV;
            return aes;
        }

        public byte[] Encrypt(string text)
        {
            byte[] plain = Encoding.ASCII.GetBytes(text);
            using (SymmetricAlgorithm aes = Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                return encryptor.TransformFinalBlock(plain, 0, plain.Length);
            }
        }

        public byte[] Decrypt(byte[] data, int length)
        {
            using (SymmetricAlgorithm aes = Create())
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                return decryptor.TransformFinalBlock(data, 0, length - length % 16);
            }
        }
    }
}
