using System;
using System.IO;
using AtomDot.ACETool.Util;
using Ufida.T.EAP.Aop.Imp;
using Ufida.T.EAP.Serialization;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// The frame of a TCP message between client and server: its header sizes, the check byte over
    /// the content, and the content's compression and encryption.
    /// </summary>
    public sealed class UConnection
    {
        public const int VMID_LEN = 8;
        public const int FRAME_HEAD_LENGTH = 32;
        public const int LimitSize_bigByte = 10 * 1024;
        public const string REGISTER_STR = "REGISTER";
        public const int SIZE_LEVEL_1 = 64 * 1024;
        public const int SIZE_LEVEL_2 = 256 * 1024;
        public const int SIZE_LEVEL_3 = 1024 * 1024;
        public const int SIZE_LEVEL_4 = 4 * 1024 * 1024;
        public const int SIZE_LEVEL_5 = 16 * 1024 * 1024;

        private UConnection()
        {
        }

        /// <summary>
        /// The XOR of the content bytes.
        /// </summary>
        public static byte getCheckByte(byte[] bytes, int offset, int length)
        {
            byte check = 0;
            for (int i = offset; i < offset + length; i++)
            {
                check ^= bytes[i];
            }
            return check;
        }

        public static byte[] engyptData(byte[] bytes, int offset, int length)
        {
            byte[] part = new byte[length];
            Array.Copy(bytes, offset, part, 0, length);
            return BinSecTool.getBinary(part);
        }

        /// <summary>
        /// The frame with its content decrypted in place.
        /// </summary>
        public static byte[] deEngyptData(byte[] bytes, int offset, int length)
        {
            byte[] part = new byte[length];
            Array.Copy(bytes, offset, part, 0, length);
            byte[] plain = BinSecTool.getoriginalBytes(part);
            byte[] frame = (byte[])bytes.Clone();
            Array.Copy(plain, 0, frame, offset, length);
            return frame;
        }

        public static byte[] compressData(byte[] datas, CompressionLevel level)
        {
            return SpereTool.compressData(datas, level);
        }

        public static byte getCompressLevel(CompressionLevel level)
        {
            return (byte)level;
        }

        public static CompressionLevel getUnCompressLevel(byte level)
        {
            return SpereTool.getCompressLevel(level);
        }

        /// <summary>
        /// A frame of the serialized object: the header (its compression, encryption and check
        /// byte) and the content from defaultIndex on, compressed and encrypted as flagged.
        /// </summary>
        public static byte[] computeCheckData(byte[] buffer, byte encrypt, byte compress, int defaultIndex)
        {
            byte[] content = buffer;
            if (compress != SerializationConst.COMPRESS_FLAG_NONE)
            {
                content = compressData(content, getUnCompressLevel(compress));
            }
            byte[] frame = new byte[defaultIndex + content.Length];
            Array.Copy(content, 0, frame, defaultIndex, content.Length);
            Array.Copy(BitConverter.GetBytes(frame.Length), 0, frame, 0, 4);
            frame[24] = compress;
            frame[25] = encrypt;
            frame[30] = getCheckByte(frame, defaultIndex, content.Length);
            if (encrypt != 0)
            {
                Array.Copy(engyptData(frame, defaultIndex, content.Length), 0, frame, defaultIndex, content.Length);
            }
            return frame;
        }
    }
}
