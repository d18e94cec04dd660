// Stand-in for RennoRio.Business.Security: AES (the framework's) with a key made from the salt by SHA-256; the text is
// the random IV and the cipher text, in Base64. A wrong salt fails to decrypt (CryptographicException).
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace RennoRio.Business
{
    public static class Security
    {
        public static string EncryptString(string text, string salt)
        {
            using (Aes aes = CreateAes(salt))
            using (var output = new MemoryStream())
            {
                output.Write(aes.IV, 0, aes.IV.Length);
                using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(text);
                    crypto.Write(bytes, 0, bytes.Length);
                }
                return Convert.ToBase64String(output.ToArray());
            }
        }

        public static string DecryptString(string encrypted, string salt)
        {
            byte[] data = Convert.FromBase64String(encrypted);
            using (Aes aes = CreateAes(salt))
            {
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (var input = new MemoryStream(data, iv.Length, data.Length - iv.Length))
                using (var crypto = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (var reader = new StreamReader(crypto, Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        private static Aes CreateAes(string salt)
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(salt));
            }
            return aes;
        }
    }
}
