/*
 * Provides string helpers built on the .NET crypto classes: DES encryption and decryption that
 * produce and accept Base64 text, plain Base64 encoding, three MD5 hex digests, and a
 * repeating-key XOR cipher. Encrypto and Decrypto share one DESCryptoServiceProvider. Each call
 * resets its Key and IV from the Key field and a fixed IV string, so both directions use the same
 * key material. The XOR pair turns bytes into text through ISO-8859-1, where each byte is one
 * character, so Decrypt can recover exactly the bytes Encrypt produced.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;

namespace Ufida.T.EAP.Aop.Encrypt
{
    public class EncryptUtils
    {
        /// <summary>
        /// Encrypto and Decrypto share this provider and overwrite its Key and IV on each call
        /// before they create a transform.
        /// </summary>
        private SymmetricAlgorithm mobjCryptoService;
        private String Key;

        /// <summary>
        /// 构造函数
        /// </summary>
        public EncryptUtils()
        {
            Key = "YOUR_ENCRYPT_KEY";
            mobjCryptoService = new DESCryptoServiceProvider();
            
        }

        /// <summary>
        /// 获取密钥
        /// </summary>
        /// <returns></returns>
        private Byte[] GetLegalKey()
        {
            String sTemp = Key;
            // GenerateKey is called only to learn the algorithm's key length, which is 8 bytes for
            // DES. The random key it makes is not what this method returns.
            mobjCryptoService.GenerateKey();
            Byte[] bytTemp = mobjCryptoService.Key;
            int KeyLength = bytTemp.Length;

            // Fits the text to exactly KeyLength characters. Longer text is cut and shorter text
            // is padded with spaces, so a 3-character string becomes those 3 characters plus 5
            // spaces for DES.
            if (sTemp.Length > KeyLength)
                sTemp = sTemp.Substring(0, KeyLength);
            else if (sTemp.Length < KeyLength)
                sTemp = sTemp.PadRight(KeyLength, ' ');
            // ASCII gives one byte per character, so the array has exactly KeyLength bytes. Any
            // non-ASCII character becomes '?'.
            return ASCIIEncoding.ASCII.GetBytes(sTemp);
        }
        /// <summary>
        /// IV向量
        /// </summary>
        /// <returns></returns>
        private Byte[] GetLegalIV()
        {
            String sTemp = "EncryptIV";
            mobjCryptoService.GenerateIV();
            Byte[] bytTemp = mobjCryptoService.IV;
            int IVLenth = bytTemp.Length;
            // The 9-character "EncryptIV" is cut to the 8-byte DES block size.
            if (sTemp.Length > IVLenth)
                sTemp = sTemp.Substring(0, IVLenth);
            else if (sTemp.Length < IVLenth)
                sTemp = sTemp.PadRight(IVLenth, ' ');
            return ASCIIEncoding.ASCII.GetBytes(sTemp);
        }

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="Source"></param>
        /// <returns></returns>
        public String Encrypto(String Source)
        {
            // The plaintext is encoded as UTF-8, and Decrypto decodes it as UTF-8 again, so any
            // Unicode text makes the round trip.
            Byte[] bytIn = UTF8Encoding.UTF8.GetBytes(Source);
            MemoryStream ms = new MemoryStream();
            // Key and IV are assigned before CreateEncryptor because the transform takes them when
            // it is created.
            mobjCryptoService.Key = GetLegalKey();
            mobjCryptoService.IV = GetLegalIV();

            ICryptoTransform encrypto = mobjCryptoService.CreateEncryptor();
            CryptoStream cs = new CryptoStream(ms, encrypto, CryptoStreamMode.Write);
            cs.Write(bytIn, 0, bytIn.Length);
            // FlushFinalBlock writes the last padded block. Without it the output would lack that
            // block and would not decrypt.
            cs.FlushFinalBlock();

            ms.Close();
            // MemoryStream.ToArray still works after Close, so the ciphertext can be read here.
            byte[] bytOut = ms.ToArray();
            return Convert.ToBase64String(bytOut);

        }
        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="Source"></param>
        /// <returns></returns>
        public String Decrypto(String Source)
        {
            // Base64 decoding runs outside the try, so malformed input throws FormatException to
            // the caller. A decryption or UTF-8 failure inside the try makes the method return an
            // empty string.
            Byte[] bytIn = Convert.FromBase64String(Source);
            try
            {
                MemoryStream ms = new MemoryStream(bytIn, 0, bytIn.Length);
                mobjCryptoService.Key = GetLegalKey();
                mobjCryptoService.IV = GetLegalIV();
                ICryptoTransform decrypto = mobjCryptoService.CreateDecryptor();
                CryptoStream cs = new CryptoStream(ms, decrypto, CryptoStreamMode.Read);
                StreamReader sr = new StreamReader(cs, UTF8Encoding.UTF8);
                return sr.ReadToEnd();
            }
            catch(Exception e)
            {
            }
            return "";
            
        }

        /// <summary>
        /// EncodeBase64
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string EncodeBase64(string code)
        {
            string encode="";
            // GetBytes runs before the try, so a null argument throws instead of using the
            // fallback in the catch.
            byte[] bytes=System.Text.Encoding.UTF8.GetBytes(code);
            try
            {
                encode=Convert.ToBase64String(bytes);
            }
            catch
            {
                encode=code;
            }
            return encode;
        }

        /// <summary>
        /// DecodeBase64
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string DecodeBase64(string code)
        {
            string decode="";
            try
            {
                // Null or whitespace-only input returns "". Text that is not valid Base64 is
                // returned unchanged by the catch; for example, "abc" (length 3) fails to decode
                // and comes back as "abc".
                if (code == null || code.Trim() == "")
                    return "";
                byte[] bytes=Convert.FromBase64String(code);			
                 decode=System.Text.Encoding.UTF8.GetString(bytes);
            }
            catch
            {
                decode=code;
            }
            return decode;
        }

        public static string GetMD5_32(string ConvertString)

        {

            // The bytes come from Encoding.Default, reached through UTF8Encoding, and their value
            // depends on the platform. BitConverter writes uppercase hex pairs joined by '-';
            // removing the dashes leaves 32 characters.
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();

            return BitConverter.ToString(md5.ComputeHash(UTF8Encoding.Default.GetBytes(ConvertString))).Replace("-", "").Replace("-", "");
        }
        public static string MD5(string s)
        {
            // Hashes the UTF-16 little-endian bytes of s, so for the same text the result differs
            // from the two Encoding.Default variants. Each byte is written as lowercase hex padded
            // to two digits, so 0x0a becomes "0a", giving 32 characters in all.
            MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider();
            byte[] bytes = MD5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(s));
            string ret = "";
            foreach (byte b in bytes)
            {
                ret += b.ToString("x").PadLeft(2, '0');
            }
            return ret;
        }


        /// <summary>
        /// UTF8EncodingMD5
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public static string UTF8EncodingMD5(string password)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // Gives the same output as GetMD5_32: uppercase hex of the MD5 over the
            // Encoding.Default bytes.
            byte[] bytes = md5.ComputeHash(UTF8Encoding.Default.GetBytes(password));
            return BitConverter.ToString(bytes).Replace("-", "").Replace("-", "");
        }
        public string Encrypt(string str,string key)
        {
            byte[] StrArr = Xor(System.Text.Encoding.UTF8.GetBytes(str), key);
            // ISO-8859-1 maps each byte from 0 to 255 to one character, so the XORed bytes survive
            // as text. Decrypt reverses these steps with the same key.
            str = System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(StrArr);
            return str;
        }
        public string Decrypt(string str, string key)
        {
            byte[] StrArr = Xor(System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(str), key);
            return System.Text.Encoding.UTF8.GetString(StrArr);
        }
        /// <summary>
        /// XORs the bytes in place with the key's UTF-8 bytes, the key repeated.
        /// </summary>
        private static byte[] Xor(byte[] StrArr, string key)
        {
            // An empty key leaves keyLen at 0, so for non-empty input KeyArr[0] throws
            // IndexOutOfRangeException on the first byte.
            byte[] KeyArr = System.Text.Encoding.UTF8.GetBytes(key);
            int len = StrArr.Length;
            int keyLen = KeyArr.Length;
            int k = 0;
            for (int i = 0; i < len; i++)
            {
                // k goes back to 0 after the last key byte. For example, key "ab" over 5 bytes
                // uses key bytes 0, 1, 0, 1, 0.
                if (k == keyLen)
                {
                    k = 0;
                }
                // XOR with the same key byte twice restores the original byte, so Encrypt and
                // Decrypt can share this routine.
                StrArr[i] = (byte)(StrArr[i] ^ KeyArr[k]);
                k++;
            }
            return StrArr;
        }
    }
}
