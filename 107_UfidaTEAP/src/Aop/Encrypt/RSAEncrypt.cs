/*
 * Encrypts strings with RSA and PKCS#1 v1.5 padding, using keys passed as XML strings. Input
 * longer than one RSA block is split into chunks, and the results are joined. A single
 * RSACryptoServiceProvider is reused: CreateKeys exports its current key pair, and each encrypt or
 * decrypt call first loads the given key with FromXmlString. The encoding given to the constructor
 * turns plaintext into bytes and decrypted bytes back into text, so both sides need the same
 * encoding. EncrpyString and DecrpyString wrap the byte methods with Base64 and swap spaces for
 * CRLF and back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;

namespace Ufida.T.EAP.Aop.Encrypt
{

    //公钥一直是公开的所以用公钥加密私钥解密,
    //如果用私钥加密公钥解密，其他人可以用你的公钥解密.
    //1024位支持最大加密长度为117。下面的代码已经对此进行处理。
    public partial class RSAEncrypt
    {
        private Encoding encoding_mode;
        /// <summary>
        /// Every operation uses this one provider. Each encrypt or decrypt call replaces its key
        /// with the one passed in.
        /// </summary>
        private RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
        public RSAEncrypt(Encoding encoding)
        {
            encoding_mode = encoding;
        }
         /// <summary>
         /// 创建公钥和私钥。
         /// </summary>
         /// <param name="prviateKey">输出私钥字符串</param>
         /// <param name="publicKey">输出公钥字符串</param>
        public void CreateKeys(out string private_key, out string public_key)
        {
            // ToXmlString(false) exports only the modulus and exponent. Passing true adds the
            // private parameters, which DecrpyBytes needs.
            public_key = rsa.ToXmlString(false);//只保存公钥  
            private_key = rsa.ToXmlString(true);//保存公钥与私钥  
        }
        /// <summary>
        /// 公钥加密
        /// </summary>
        /// <param name="source">加密字符串</param>
        /// <param name="key">公钥</param>
        /// <returns>返回的是字节数组</returns>
        public byte[] EncrpyStringReturnBytes(string source, string key)
        {
            try
            {
                rsa.FromXmlString(key);
                // PKCS#1 v1.5 padding uses 11 bytes, so one block carries at most KeySize/8 - 11
                // plaintext bytes: 117 for a 1024-bit key.
                int length = rsa.KeySize / 8 - 11;
                if (encoding_mode.GetByteCount(source) <= length)
                {
                    return rsa.Encrypt(encoding_mode.GetBytes(source), false);
                }
                else
                {   //超长的通过截取后续拼接方式
                    // 需要加密的字节数组，可由带加密的string转换为byte[]   
                    byte[] szPlainText = encoding_mode.GetBytes(source);
                    // 总长度   
                    int srcLength = szPlainText.Length;
                    // 分段加密起始长度   
                    int startIndex = 0;
                    byte[] endBytes;
                    List<byte> result = new List<byte>();
                    // The loop runs while more than one chunk remains, and startIndex moves
                    // forward by length each time. For 300 bytes with a 1024-bit key, it runs at 0
                    // and 117 and stops at 234 with 66 bytes left. Each encrypted chunk is
                    // KeySize/8 = 128 bytes.
                    while (srcLength - startIndex > length)
                    {
                        endBytes = rsa.Encrypt(Retrun117Bytes(szPlainText, startIndex), false);
                        result.AddRange(endBytes);
                        startIndex += length;
                    }
                    // In this branch the loop always stops with 1 to length bytes left at
                    // startIndex, and this step encrypts them as the final chunk.
                    if (startIndex != srcLength - 0)
                    {
                        endBytes = rsa.Encrypt(SubBytes(szPlainText, startIndex), false);
                        result.AddRange(endBytes);
                    }
                    return result.ToArray();
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return null;
        }

        /// <summary>
        /// 私钥解码
        /// </summary>
        /// <param name="bytes_encoded"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public string DecrpyBytes(byte[] bytes_encoded, string key)
        {
            try
            {
                rsa.FromXmlString(key);
                // Each RSA ciphertext block is exactly KeySize/8 bytes (128 for 1024 bits). Input
                // up to that size is one block, and longer input is split on that boundary.
                int length = rsa.KeySize / 8;
                if (bytes_encoded.Length <= length)
                {
                    return encoding_mode.GetString(rsa.Decrypt(bytes_encoded, false));
                }
                else
                {
                    // 需要解密的byte数组   
                    byte[] szCipherText = bytes_encoded;
                    // 定义缓存   
                    byte[] temp;
                    // 分段解密的起始   
                    int startIndex = 0;
                    // 定义最后的返回值   
                    string endString = "";
                    List<byte> plainBytes = new List<byte>();
                    // For 384 bytes, the loop decrypts blocks at 0 and 128 and the last block at
                    // 256 follows. The chunks are joined as bytes before decoding, so a multi-byte
                    // character split across chunks still decodes correctly.
                    while (szCipherText.Length - startIndex > length)
                    {
                        temp = rsa.Decrypt(Retrun128Bytes(szCipherText, startIndex), false);
                        plainBytes.AddRange(temp);
                        startIndex += length;
                    }
                    if (startIndex != szCipherText.Length - 0)
                    {
                        temp = rsa.Decrypt(SubBytes(szCipherText, startIndex), false);
                        plainBytes.AddRange(temp);
                    }
                    endString = encoding_mode.GetString(plainBytes.ToArray());
                    return endString;
                }
            }
            catch (Exception ex)
            {
                // Failures, such as decrypting with a public-only key or the wrong key, are
                // printed and give an empty string.
                Console.WriteLine(ex.Message);
            }
            return "";
        }

        /// <summary>
        /// 字符串加密
        /// </summary>
        /// <param name="source"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public string EncrpyString(string source, string key)
        {
            // Spaces become CRLF before encryption, and DecrpyString turns CRLF back into spaces.
            // Text that already contains CRLF therefore comes back with spaces in those places.
            if (source.IndexOf(" ") >= 0)
                source = source.Replace(" ", "\r\n");
            return Convert.ToBase64String(EncrpyStringReturnBytes(source, key));
        }
        /// <summary>
        /// 字符串解密
        /// </summary>
        /// <param name="bytes_encoded"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public string DecrpyString(string str_encoded, string key)
        {
            byte[] bytes = Convert.FromBase64String(str_encoded);
            // Malformed Base64 throws FormatException here, outside the try in DecrpyBytes.
            return DecrpyBytes(Convert.FromBase64String(str_encoded), key).Replace("\r\n", " ");
        }
    }
}
