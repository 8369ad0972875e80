/*
 * Signs byte data and checks signatures with RSA, loading each key from its XML form into one
 * provider that the instance keeps for its whole life. Failures come back as false or null, not as
 * exceptions.
 */
using System;
using System.Security.Cryptography;

namespace Ufida.T.EAP.Aop.Encrypt
{
    public class DigitalSignEncrypt
    {
        private RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
        /// <summary>
        /// 验证签名
        /// </summary>
        /// <param name="data">原始数据</param>
        /// <param name="origin_sign">原始签名</param>
        /// <param name="public_key">公钥</param>
        /// <returns></returns>
        public bool IsValidData(byte[] data, byte[] origin_sign, string public_key, HashAlgorithm hash_algorithm)
        {
            try
            {
                // The key loaded here replaces whatever key an earlier call left in the shared
                // provider.
                rsa.FromXmlString(public_key);
                return rsa.VerifyData(data, hash_algorithm, origin_sign);
            }
            catch { return false; }
        }
        /// <summary>
        /// 创建数字签名
        /// </summary>
        /// <param name="data">原始数据</param>
        /// <param name="private_key">私匙</param>
        /// <param name="hash_algorithm">加密服务</param>
        /// <returns>返回原始数据的加密,如果出现错误返回NULL</returns>
        public byte[] CreateSign(byte[] data, string private_key, HashAlgorithm hash_algorithm)
        {
            try
            {
                rsa.FromXmlString(private_key);
                // The XML must carry the private parameters, because signing with a public-only
                // key throws, and the catch turns that into null.
                return rsa.SignData(data, hash_algorithm);
            }
            catch (Exception) { return null; }
        }
    }
}
