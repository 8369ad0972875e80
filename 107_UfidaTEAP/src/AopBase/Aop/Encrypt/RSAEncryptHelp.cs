/*
 * Generates RSA key triples from two random pseudoprimes and transforms text with raw modPow.
 * GetKey returns the modulus, public exponent and private exponent, either as BigInteger text or
 * as byte arrays. Encrypt raises each block to the exponent passed as d, and Decrypt raises it to
 * the one passed as e, so output of Encrypt(data, d, n) is read back with Decrypt(text, e, n).
 * Encrypt and Decrypt handle the chunking and Base64 layers, while EncryptString and DecryptString
 * each handle one block. CryptoRandom supplies the Random that prime generation draws from.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using Ufida.T.EAP.Logging;

namespace Ufida.T.EAP.AopBase.Aop.Encrypt
{
	public class RSAEncryptHelp
    {
        private static readonly ILog log = LogManager.ForSource("RSA");
        /// <summary>
        /// Draws p and q with genPseudoPrime(512, 40, ...), builds n = p*q and the private exponent
        /// as the inverse of e modulo (p-1)(q-1), and returns all three as their ToString text.
        /// </summary>
        public static void GetKey(out string n, out string e, out string d)
        {
            Random random = new CryptoRandom();
            BigInteger p = BigInteger.genPseudoPrime(512, 40, random);
            BigInteger q = BigInteger.genPseudoPrime(512, 40, random);
            BigInteger modulus = p * q;
            BigInteger phi = (p - 1) * (q - 1);
            BigInteger publicExponent = 65537;
            // 65537 is kept unless it shares a factor with phi; otherwise odd values 3, 5, 7, ...
            // are tried until one is coprime, so modInverse below has an inverse to find.
            if (!phi.gcd(publicExponent).IsOne)
            {
                publicExponent = 3;
                while (!phi.gcd(publicExponent).IsOne)
                {
                    publicExponent += 2;
                }
            }
            BigInteger privateExponent = publicExponent.modInverse(phi);
            n = modulus.ToString();
            e = publicExponent.ToString();
            d = privateExponent.ToString();
        }
        /// <summary>
        /// Same key generation as the string overload, but n, e and d come back as getBytes arrays,
        /// the form Encrypt and Decrypt accept.
        /// </summary>
        public static void GetKey(out byte[] n, out byte[] e, out byte[] d)
        {
            Random random = new CryptoRandom();
            BigInteger p = BigInteger.genPseudoPrime(512, 40, random);
            BigInteger q = BigInteger.genPseudoPrime(512, 40, random);
            BigInteger modulus = p * q;
            BigInteger phi = (p - 1) * (q - 1);
            BigInteger publicExponent = 65537;
            if (!phi.gcd(publicExponent).IsOne)
            {
                publicExponent = 3;
                while (!phi.gcd(publicExponent).IsOne)
                {
                    publicExponent += 2;
                }
            }
            BigInteger privateExponent = publicExponent.modInverse(phi);
            n = modulus.getBytes();
            e = publicExponent.getBytes();
            d = privateExponent.getBytes();
        }
        public static string EncryptString(string source, BigInteger d, BigInteger n)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(source);
            // Byte limit for one block, taken from the modulus bit count: a count of 1024 gives
            // 1024/8 + 0.6 = 128.6, truncated to 128.
            int maxLength = (int)((double)n.bitCount() / 8.0 + 0.6);
            if (bytes.Length > maxLength)
            {
                throw new Exception("source is too long");
            }
            // The ASCII bytes are read as one integer and raised to d mod n, and the result is
            // Base64 encoded so blocks can be joined as text.
            BigInteger message = new BigInteger(bytes);
            byte[] encrypted = message.modPow(d, n).toByteArray();
            return Convert.ToBase64String(encrypted);
        }
        /// <summary>
        /// Cuts the UTF-16 bytes of data into 64-byte chunks and Base64-encodes each chunk into 88
        /// ASCII characters, which fit under a 128-byte limit. Each chunk goes to EncryptString,
        /// and the blocks are joined with ';'. Any exception is logged and yields null.
        /// </summary>
        public static string Encrypt(string data, byte[] d, byte[] n)
        {
            try
            {
                BigInteger exponent = new BigInteger(d);
                BigInteger modulus = new BigInteger(n);
                LogManager.ForSource("RSA").Debug("RSAEncryptString start" + DateTime.Now.ToLocalTime().ToString());
                int blockSize = 64;
                byte[] bytes = Encoding.Unicode.GetBytes(data);
                int offset = 0;
                StringBuilder stringBuilder = new StringBuilder();
                // A chunk is taken only while more than 64 bytes remain, so the last chunk, full
                // or short, is handled below without a trailing ';'. For 150 bytes, chunks at 0
                // and 64 run here, offset 128 is not below 86, and the else branch encrypts the
                // last 22 bytes.
                while (offset < bytes.Length - blockSize)
                {
                    string value = Convert.ToBase64String(bytes, offset, blockSize);
                    offset += blockSize;
                    stringBuilder.Append(RSAEncryptHelp.EncryptString(value, exponent, modulus));
                    stringBuilder.Append(";");
                }
                if (offset == bytes.Length - blockSize)
                {
                    string value = Convert.ToBase64String(bytes, offset, blockSize);
                    stringBuilder.Append(RSAEncryptHelp.EncryptString(value, exponent, modulus));
                }
                else
                {
                    string value = Convert.ToBase64String(bytes, offset, bytes.Length - offset);
                    stringBuilder.Append(RSAEncryptHelp.EncryptString(value, exponent, modulus));
                }
                LogManager.ForSource("RSA").Debug("RSAEncryptString over" + DateTime.Now.ToLocalTime().ToString());
                return stringBuilder.ToString();
            }
            catch (Exception ex)
            {
                LogManager.ForSource("RSA").Error("RSA encrypt data error", ex);
            }
            return null;
        }
        /// <summary>
        /// Reverses EncryptString: Base64-decodes one block, raises it to e mod n and reads the
        /// getBytes result as ASCII.
        /// </summary>
        public static string DecryptString(string source, BigInteger e, BigInteger n)
        {
            byte[] array = Convert.FromBase64String(source);
            byte[] bytes = new BigInteger(array).modPow(e, n).getBytes();
            return Encoding.ASCII.GetString(bytes);
        }
        /// <summary>
        /// Splits on ';', decrypts each block back to Base64 text, decodes that to UTF-16 bytes and
        /// appends the string, undoing Encrypt step by step. Unlike Encrypt, it does not catch
        /// exceptions from a bad block.
        /// </summary>
        public static string Decrypt(string source, byte[] e, byte[] n)
        {
            BigInteger exponent = new BigInteger(e);
            BigInteger modulus = new BigInteger(n);
            LogManager.ForSource("RSA").Debug("RSADecrypt source length" + source.Length.ToString());
            LogManager.ForSource("RSA").Debug("RSADecrypt start" + DateTime.Now.ToLocalTime().ToString());
            string[] blocks = source.Split(new char[]
            {
                ';'
            });
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < blocks.Length; i++)
            {
                string block = blocks[i];
                string s = RSAEncryptHelp.DecryptString(block, exponent, modulus);
                stringBuilder.Append(Encoding.Unicode.GetString(Convert.FromBase64String(s)));
            }
            LogManager.ForSource("RSA").Debug("RSADecrypt over" + DateTime.Now.ToLocalTime().ToString());
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Random whose output comes from RandomNumberGenerator; GetKey passes it to
        /// genPseudoPrime.
        /// </summary>
        private sealed class CryptoRandom : Random
        {
            private readonly RandomNumberGenerator _rng = RandomNumberGenerator.Create();

            protected override double Sample()
            {
                byte[] buffer = new byte[8];
                _rng.GetBytes(buffer);
                // Keeps the top 53 bits of a random 64-bit value and divides by 2^53, giving a
                // double in [0, 1) with every step exactly representable.
                return (BitConverter.ToUInt64(buffer, 0) >> 11) / (double)(1UL << 53);
            }

            public override int Next() => (int)(Sample() * int.MaxValue);

            /// <summary>
            /// The range is computed in long so maxValue - minValue cannot overflow for wide
            /// bounds; the result lies in [minValue, maxValue).
            /// </summary>
            public override int Next(int minValue, int maxValue) => (int)(minValue + (long)(Sample() * ((long)maxValue - minValue)));

            public override void NextBytes(byte[] buffer) => _rng.GetBytes(buffer);
        }
    }
}
