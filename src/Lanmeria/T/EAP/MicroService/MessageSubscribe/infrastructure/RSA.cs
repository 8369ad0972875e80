using System;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Security.Cryptography;

namespace Lanmeria.T.EAP.MicroService.MessageSubscribe.infrastructure
{
    /// <summary>
    /// RSA with the private key (M modulus, D private exponent, big-endian bytes), so anyone with
    /// the public key can read the content and know where it came from.
    /// </summary>
    public class RSA
    {
        /// <summary>
        /// Blocks of at most M.Length - 11 bytes, each padded as 00 01 FF..FF 00 data and raised to
        /// D mod M; throws when there is no key.
        /// </summary>
        public static byte[] EncryptByPrivateKey(byte[] content, byte[] M, byte[] D)
        {
            if (M == null || M.Length <= 11 || D == null || D.Length == 0)
            {
                throw new CryptographicException("RSA private key missing");
            }
            int k = M.Length, size = k - 11;
            BigInteger n = ToInteger(M), d = ToInteger(D);
            using (MemoryStream ms = new MemoryStream())
            {
                for (int offset = 0; offset < content.Length; offset += size)
                {
                    int length = Math.Min(size, content.Length - offset);
                    byte[] block = new byte[k];
                    block[1] = 1;
                    for (int i = 2; i < k - length - 1; i++)
                    {
                        block[i] = 0xFF;
                    }
                    Buffer.BlockCopy(content, offset, block, k - length, length);
                    byte[] c = Enumerable.Reverse(BigInteger.ModPow(ToInteger(block), d, n).ToByteArray()).SkipWhile(b => b == 0).ToArray();
                    ms.Write(new byte[k - c.Length], 0, k - c.Length);
                    ms.Write(c, 0, c.Length);
                }
                return ms.ToArray();
            }
        }

        private static BigInteger ToInteger(byte[] bigEndian)
        {
            return new BigInteger(Enumerable.Reverse(bigEndian).Concat(new byte[] { 0 }).ToArray());
        }
    }
}
