using System.IO;
using System.Security.Cryptography;

namespace Ufida.T.EAP.DataStruct.Security
{
    /// <summary>
    /// DES (CBC, PKCS7) with a key and an initial vector of 8 bytes each.
    /// </summary>
    public class DesKey
    {
        private readonly byte[] key;
        private readonly byte[] iv;

        public DesKey(byte[] key, byte[] iv)
        {
            this.key = key;
            this.iv = iv;
        }

        public byte[] Encrypt(byte[] data)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                return Run(des.CreateEncryptor(key, iv), data);
            }
        }

        public byte[] Decrypt(byte[] data)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                return Run(des.CreateDecryptor(key, iv), data);
            }
        }

        private static byte[] Run(ICryptoTransform transform, byte[] data)
        {
            using (MemoryStream result = new MemoryStream())
            {
                using (CryptoStream stream = new CryptoStream(result, transform, CryptoStreamMode.Write))
                {
                    stream.Write(data, 0, data.Length);
                }
                return result.ToArray();
            }
        }
    }
}
