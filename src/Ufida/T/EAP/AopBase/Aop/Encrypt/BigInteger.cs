using System;
using System.Linq;

namespace Ufida.T.EAP.AopBase.Aop.Encrypt
{
    /// <summary>
    /// A non-negative big integer for RSA keys, over System.Numerics.BigInteger; its byte arrays
    /// are unsigned and big-endian.
    /// </summary>
    public sealed class BigInteger
    {
        private readonly System.Numerics.BigInteger value;

        private BigInteger(System.Numerics.BigInteger value)
        {
            this.value = value;
        }

        public BigInteger(byte[] bigEndian)
        {
            this.value = new System.Numerics.BigInteger(Enumerable.Reverse(bigEndian).Concat(new byte[] { 0 }).ToArray());
        }

        public static implicit operator BigInteger(int value)
        {
            return new BigInteger(new System.Numerics.BigInteger(value));
        }

        public static BigInteger operator *(BigInteger a, BigInteger b)
        {
            return new BigInteger(a.value * b.value);
        }

        public static BigInteger operator -(BigInteger a, BigInteger b)
        {
            return new BigInteger(a.value - b.value);
        }

        public static BigInteger operator +(BigInteger a, BigInteger b)
        {
            return new BigInteger(a.value + b.value);
        }

        public bool IsOne
        {
            get { return value.IsOne; }
        }

        public BigInteger gcd(BigInteger other)
        {
            return new BigInteger(System.Numerics.BigInteger.GreatestCommonDivisor(value, other.value));
        }

        public BigInteger modPow(BigInteger exponent, BigInteger modulus)
        {
            return new BigInteger(System.Numerics.BigInteger.ModPow(value, exponent.value, modulus.value));
        }

        /// <summary>
        /// The x with this * x = 1 (mod modulus); throws when there is none.
        /// </summary>
        public BigInteger modInverse(BigInteger modulus)
        {
            System.Numerics.BigInteger r0 = modulus.value, r1 = value % modulus.value, t0 = 0, t1 = 1;
            while (!r1.IsZero)
            {
                System.Numerics.BigInteger q = r0 / r1;
                System.Numerics.BigInteger r = r0 - q * r1;
                r0 = r1;
                r1 = r;
                System.Numerics.BigInteger t = t0 - q * t1;
                t0 = t1;
                t1 = t;
            }
            if (!r0.IsOne)
            {
                throw new ArithmeticException("No inverse!");
            }
            return new BigInteger(t0.Sign < 0 ? t0 + modulus.value : t0);
        }

        public int bitCount()
        {
            int bits = 0;
            for (System.Numerics.BigInteger v = value; !v.IsZero; v >>= 1)
            {
                bits++;
            }
            return bits;
        }

        public byte[] getBytes()
        {
            byte[] little = value.ToByteArray();
            int length = little.Length;
            while (length > 1 && little[length - 1] == 0)
            {
                length--;
            }
            return Enumerable.Reverse(little.Take(length)).ToArray();
        }

        public byte[] toByteArray()
        {
            return getBytes();
        }

        public override string ToString()
        {
            return value.ToString();
        }

        /// <summary>
        /// A random odd number of the given bits that passes the Miller-Rabin test the given
        /// number of rounds.
        /// </summary>
        public static BigInteger genPseudoPrime(int bits, int confidence, Random random)
        {
            while (true)
            {
                byte[] bytes = new byte[bits / 8 + 1];
                random.NextBytes(bytes);
                bytes[bytes.Length - 1] = 0;
                System.Numerics.BigInteger candidate = new System.Numerics.BigInteger(bytes);
                candidate |= System.Numerics.BigInteger.One << (bits - 1);
                candidate |= System.Numerics.BigInteger.One;
                if (isProbablePrime(candidate, confidence, random))
                {
                    return new BigInteger(candidate);
                }
            }
        }

        private static bool isProbablePrime(System.Numerics.BigInteger n, int rounds, Random random)
        {
            System.Numerics.BigInteger d = n - 1;
            int s = 0;
            while (d.IsEven)
            {
                d >>= 1;
                s++;
            }
            byte[] bytes = new byte[n.ToByteArray().Length];
            for (int i = 0; i < rounds; i++)
            {
                random.NextBytes(bytes);
                bytes[bytes.Length - 1] = 0;
                System.Numerics.BigInteger a = new System.Numerics.BigInteger(bytes) % (n - 3) + 2;
                System.Numerics.BigInteger x = System.Numerics.BigInteger.ModPow(a, d, n);
                if (x.IsOne || x == n - 1)
                {
                    continue;
                }
                bool composite = true;
                for (int r = 1; r < s && composite; r++)
                {
                    x = System.Numerics.BigInteger.ModPow(x, 2, n);
                    composite = x != n - 1;
                }
                if (composite)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
