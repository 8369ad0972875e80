using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Lanmeria.T.EAP.MicroService.MessageSubscribe.infrastructure
{
    /// <summary>
    /// Settings kept encrypted in the config file (the Redis and database connection strings):
    /// DES, with the first 8 bytes of the key as key and IV, text Base64-encoded.
    /// </summary>
    public class EncryptHelper
    {
        public static string DecryptDES(string encrypted, string key)
        {
            byte[] keyBytes = new byte[8];
            Array.Copy(Encoding.ASCII.GetBytes(key), keyBytes, Math.Min(8, key.Length));
            byte[] input = Convert.FromBase64String(encrypted);
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(keyBytes, keyBytes), CryptoStreamMode.Write))
                {
                    cs.Write(input, 0, input.Length);
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }
    }
}
