using System;
using System.Security.Cryptography;

namespace Ufida.T.EAP.Utils.Security
{
    /// <summary>
    /// Security helpers: random numbers from the cryptographic generator.
    /// </summary>
    public static class SecurityExtension
    {
        /// <summary>
        /// A random number from min to max (both included).
        /// </summary>
        public static int GetRandom(int min, int max)
        {
            byte[] bytes = new byte[4];
            using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
            {
                generator.GetBytes(bytes);
            }
            return (int)(min + BitConverter.ToUInt32(bytes, 0) % ((long)max - min + 1));
        }
    }
}
