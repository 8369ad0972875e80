/*
 * Encrypts and decrypts strings with DES, building the 8-byte key and IV from the first eight
 * ASCII bytes of two instance strings. Encrypto writes the text through a CryptoStream into memory
 * and returns Base64. Decrypto reverses this and reports success or failure as a flag instead of
 * throwing. Both rebuild the key and IV from _key and _iv on every call through GetLegalKey and
 * GetLegalIV.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Ufida.T.EAP.Logging;
using Virbox;



namespace Ufida.T.EAP.AopBase.Melverel.Aop.Encrypt
{
    public class SymmetricCrypt
    {
        /// <summary>
        /// Nothing sets _key or _iv before this runs, so both always take the constructor's text,
        /// which is eight ASCII characters and fills the key and IV exactly.
        /// </summary>
        public SymmetricCrypt()
        {
            if (this._key == null)
            {
                this._key = "CHANGEME";
            }
            if (this._iv == null)
            {
                this._iv = "CHANGEME";
            }
            this._cryptoService = new DESCryptoServiceProvider();
        }
        //获得密钥
        private byte[] GetLegalKey()
        {
            byte[] result;
            try
            {
                byte[] bytes = new byte[8];
                byte[] bytes2 = System.Text.Encoding.ASCII.GetBytes(this._key);
                // Copies exactly 8 bytes. Text shorter than eight ASCII bytes makes Array.Copy
                // throw, which is logged and rethrown; bytes past the eighth are ignored.
                Array.Copy(bytes2, bytes, bytes.Length);
                result = bytes;
            }
            catch (Exception ex)
            {
                LogManager.ForSource("SymmetricCrypt").Error("密钥不合法", ex);
                throw ex;
            }
            return result;
        }

        //获得初始向量IV
        private byte[] GetLegalIV()
        {
            byte[] result;
            try
            {
                byte[] bytes = new byte[8];
                byte[] bytes2 = System.Text.Encoding.ASCII.GetBytes(this._iv);
                // Same 8-byte rule as the key: shorter text throws, longer text is cut at eight
                // bytes.
                Array.Copy(bytes2, bytes, bytes.Length);
                result = bytes;
            }
            catch (Exception ex)
            {
                LogManager.ForSource("SymmetricCrypt").Error("初始向量IV不合法", ex);
                throw ex;
            }
            return result;
        }
        //加密方法
        [Virbox.Encrypt()]
        public string Encrypto(string Source)
        {
            string result = null;
            // A null Source skips encryption and returns null.
            if (Source != null)
            {
                try
                {
                    MemoryStream memoryStream = new MemoryStream();
                    StreamWriter streamWriter = new StreamWriter(new CryptoStream(memoryStream, this._cryptoService.CreateEncryptor(this.GetLegalKey(), this.GetLegalIV()), CryptoStreamMode.Write));
                    streamWriter.Write(Source);
                    streamWriter.Flush();
                    // Disposing the writer also closes the CryptoStream, which writes the final
                    // padded block. ToArray still works on a disposed MemoryStream, so it is read
                    // afterwards.
                    streamWriter.Dispose();
                    memoryStream.Dispose();
                    byte[] array = memoryStream.ToArray();
                    result = Convert.ToBase64String(array);
                }
                catch (Exception ex)
                {
                    LogManager.ForSource("SymmetricCrypt").Error("加密出错", ex);
                    throw ex;
                }
            }
            return result;
        }
        /// <summary>
        /// Returns { text, flag }. The flag is "0" on success or when Source is null, in which case
        /// text is "". It is "1" when Base64 decoding or decryption fails, and text is then
        /// whatever was read before the failure, or "".
        /// </summary>
        [Virbox.Encrypt()]
        public string[] Decrypto(string Source)
        {
            string text = null;
            if (Source != null)
            {
                try
                {
                    MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(Source));
                    StreamReader streamReader = new StreamReader(new CryptoStream(memoryStream, this._cryptoService.CreateDecryptor(this.GetLegalKey(), this.GetLegalIV()), CryptoStreamMode.Read));
                    // StreamReader decodes as UTF-8 by default, matching StreamWriter's default
                    // encoding in Encrypto.
                    text = streamReader.ReadToEnd();
                    streamReader.Dispose();
                    memoryStream.Dispose();
                }
                catch (Exception ex)
                {
                    LogManager.ForSource("SymmetricCrypt").Error("解密出错，带解密字符串=[" + Source + "]", ex);
                    return new string[] { text ?? "", "1" };
                }
            }
            return new string[] { text ?? "", "0" };
        }
        private SymmetricAlgorithm _cryptoService;
        private string _key;
        private string _iv;
    }
}
