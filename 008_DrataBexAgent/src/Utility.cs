using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace DrataBex.Agent
{
    internal class Utility
    {
        /// <summary>
        /// Joins the arguments back into one command line; an argument with spaces is quoted.
        /// </summary>
        public static string GetCommandLineArgumentString(IEnumerable<string> arguments)
        {
            return String.Join(" ", arguments.Select(arg => arg.Contains(" ") ? "\"" + arg + "\"" : arg));
        }

        /// <summary>
        /// AES-256 (CBC, PKCS7) of the UTF-8 text, as Base64. The key is the SHA-256 of the channel
        /// URL and the IV its MD5, so both ends derive them from the URL they share.
        /// </summary>
        public static string AESEncrypt256(String content, String url)
        {
            byte[] urlBytes = Encoding.UTF8.GetBytes(url);
            using (RijndaelManaged aes = new RijndaelManaged())
            using (SHA256 sha = SHA256.Create())
            using (MD5 md5 = MD5.Create())
            {
                aes.KeySize = 256;
                aes.BlockSize = 128;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                aes.Key = sha.ComputeHash(urlBytes);
                aes.IV = md5.ComputeHash(urlBytes);

                byte[] plain = Encoding.UTF8.GetBytes(content);
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
                }
            }
        }
    }
}
