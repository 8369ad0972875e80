using System;
using System.Security.Cryptography;
using System.Text;

namespace Ufida.T.CodeModel.Utility
{
    /// <summary>
    /// 租户工具: encryption of the values handed to the tenant's cloud.
    /// </summary>
    public class TenantUtil
    {
        /// <summary>
        /// The text encrypted with AES (ECB, PKCS7) under the key (its UTF-8 bytes, zero-padded or
        /// cut to 16), as Base64.
        /// </summary>
        public string AESEncrypt(string text, string key)
        {
            byte[] keyBytes = new byte[16];
            byte[] given = Encoding.UTF8.GetBytes(key);
            Array.Copy(given, keyBytes, Math.Min(given.Length, keyBytes.Length));
            using (Aes aes = Aes.Create())
            {
                aes.Key = keyBytes;
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.PKCS7;
                byte[] plain = Encoding.UTF8.GetBytes(text);
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
                }
            }
        }
    }
}
