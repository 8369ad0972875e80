using System;

namespace Ufida.T.EAP.Aop.Encrypt
{
    /// <summary>
    /// The rest of RSAEncrypt: the blocks a long text is cut into, 117 bytes to encrypt and 128
    /// to decrypt with a 1024-bit key.
    /// </summary>
    public partial class RSAEncrypt
    {
        private static byte[] Retrun117Bytes(byte[] source, int start)
        {
            return Block(source, start, 117);
        }

        private static byte[] Retrun128Bytes(byte[] source, int start)
        {
            return Block(source, start, 128);
        }

        /// <summary>
        /// The bytes from the start to the end.
        /// </summary>
        private static byte[] SubBytes(byte[] source, int start)
        {
            return Block(source, start, source.Length - start);
        }

        private static byte[] Block(byte[] source, int start, int length)
        {
            byte[] block = new byte[length];
            Array.Copy(source, start, block, 0, length);
            return block;
        }
    }
}
