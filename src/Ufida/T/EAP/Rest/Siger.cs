namespace Ufida.T.EAP.Rest
{
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// 签名：SHA1摘要的十六进制大写文本
    /// </summary>
    public static class Siger
    {
        /// <summary>
        /// 对文本做times次SHA1摘要
        /// </summary>
        public static string EncryptSHA1(string text, int times)
        {
            string result = text ?? string.Empty;
            using (SHA1 sha1 = SHA1.Create())
            {
                for (int i = 0; i < times; i++)
                {
                    StringBuilder hex = new StringBuilder();
                    foreach (byte b in sha1.ComputeHash(Encoding.UTF8.GetBytes(result)))
                    {
                        hex.Append(b.ToString("X2"));
                    }
                    result = hex.ToString();
                }
            }
            return result;
        }
    }
}
