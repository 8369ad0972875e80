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
        public static void GetKey(out string n, out string e, out string d)
        {
            Random random = new CryptoRandom();
            BigInteger bigInteger = BigInteger.genPseudoPrime(512, 40, random);
            BigInteger bigInteger2 = BigInteger.genPseudoPrime(512, 40, random);
            BigInteger bigInteger3 = bigInteger * bigInteger2;
            BigInteger bigInteger4 = (bigInteger - 1) * (bigInteger2 - 1);
            BigInteger bigInteger5 = 65537;
            if (!bigInteger4.gcd(bigInteger5).IsOne)
            {
                bigInteger5 = 3;
                while (!bigInteger4.gcd(bigInteger5).IsOne)
                {
                    bigInteger5 += 2;
                }
            }
            BigInteger bigInteger6 = bigInteger5.modInverse(bigInteger4);
            n = bigInteger3.ToString();
            e = bigInteger5.ToString();
            d = bigInteger6.ToString();
        }
        public static void GetKey(out byte[] n, out byte[] e, out byte[] d)
        {
            Random random = new CryptoRandom();
            BigInteger bigInteger = BigInteger.genPseudoPrime(512, 40, random);
            BigInteger bigInteger2 = BigInteger.genPseudoPrime(512, 40, random);
            BigInteger bigInteger3 = bigInteger * bigInteger2;
            BigInteger bigInteger4 = (bigInteger - 1) * (bigInteger2 - 1);
            BigInteger bigInteger5 = 65537;
            if (!bigInteger4.gcd(bigInteger5).IsOne)
            {
                bigInteger5 = 3;
                while (!bigInteger4.gcd(bigInteger5).IsOne)
                {
                    bigInteger5 += 2;
                }
            }
            BigInteger bigInteger6 = bigInteger5.modInverse(bigInteger4);
            n = bigInteger3.getBytes();
            e = bigInteger5.getBytes();
            d = bigInteger6.getBytes();
        }
        public static string EncryptString(string source, BigInteger d, BigInteger n)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(source);
            int num = (int)((double)n.bitCount() / 8.0 + 0.6);
            if (bytes.Length > num)
            {
                throw new Exception("source is too long");
            }
            BigInteger updBigInteger = new BigInteger(bytes);
            byte[] bytes2 = updBigInteger.modPow(d, n).toByteArray();
            return Convert.ToBase64String(bytes2);
        }
        public static string Encrypt(string data, byte[] d, byte[] n)
        {
            try
            {
                BigInteger updBigInteger = new BigInteger(d);
                BigInteger updBigInteger2 = new BigInteger(n);
                LogManager.ForSource("RSA").Debug("RSAEncryptString start" + DateTime.Now.ToLocalTime().ToString());
                int num = 64;
                byte[] bytes = Encoding.Unicode.GetBytes(data);
                int num2 = 0;
                StringBuilder stringBuilder = new StringBuilder();
                while (num2 < bytes.Length - num)
                {
                    string value = Convert.ToBase64String(bytes, num2, num);
                    num2 += num;
                    stringBuilder.Append(RSAEncryptHelp.EncryptString(value, updBigInteger, updBigInteger2));
                    stringBuilder.Append(";");
                }
                if (num2 == bytes.Length - num)
                {
                    string value = Convert.ToBase64String(bytes, num2, num);
                    stringBuilder.Append(RSAEncryptHelp.EncryptString(value, updBigInteger, updBigInteger2));
                }
                else
                {
                    string value = Convert.ToBase64String(bytes, num2, bytes.Length - num2);
                    stringBuilder.Append(RSAEncryptHelp.EncryptString(value, updBigInteger, updBigInteger2));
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
        public static string DecryptString(string source, BigInteger e, BigInteger n)
        {
            byte[] array = Convert.FromBase64String(source);
            byte[] bytes = new BigInteger(array).modPow(e, n).getBytes();
            return Encoding.ASCII.GetString(bytes);
        }
        public static string Decrypt(string source, byte[] e, byte[] n)
        {
            BigInteger updBigInteger = new BigInteger(e);
            BigInteger updBigInteger2 = new BigInteger(n);
            LogManager.ForSource("RSA").Debug("RSADecrypt source length" + source.Length.ToString());
            LogManager.ForSource("RSA").Debug("RSADecrypt start" + DateTime.Now.ToLocalTime().ToString());
            string[] array = source.Split(new char[]
            {
                ';'
            });
            StringBuilder stringBuilder = new StringBuilder();
            string[] array2 = array;
            for (int i = 0; i < array2.Length; i++)
            {
                string source2 = array2[i];
                string s = RSAEncryptHelp.DecryptString(source2, updBigInteger, updBigInteger2);
                stringBuilder.Append(Encoding.Unicode.GetString(Convert.FromBase64String(s)));
            }
            LogManager.ForSource("RSA").Debug("RSADecrypt over" + DateTime.Now.ToLocalTime().ToString());
            return stringBuilder.ToString();
        }

        private sealed class CryptoRandom : Random
        {
            private readonly RandomNumberGenerator _rng = RandomNumberGenerator.Create();

            protected override double Sample()
            {
                byte[] buffer = new byte[8];
                _rng.GetBytes(buffer);
                return (BitConverter.ToUInt64(buffer, 0) >> 11) / (double)(1UL << 53);
            }

            public override int Next() => (int)(Sample() * int.MaxValue);

            public override int Next(int minValue, int maxValue) => (int)(minValue + (long)(Sample() * ((long)maxValue - minValue)));

            public override void NextBytes(byte[] buffer) => _rng.GetBytes(buffer);
        }
    }
}
