using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// Objects to and from the bytes of a message: [total length (int)][binary-serialized object];
    /// null is the length alone.
    /// </summary>
    public sealed class ObjectUtiversal
    {
        private ObjectUtiversal()
        {
        }

        public static byte[] serialize(object obj)
        {
            if (obj == null)
            {
                return BitConverter.GetBytes(4);
            }
            using (MemoryStream stream = new MemoryStream())
            {
                stream.Write(new byte[4], 0, 4);
                new BinaryFormatter().Serialize(stream, obj);
                byte[] bytes = stream.ToArray();
                Array.Copy(BitConverter.GetBytes(bytes.Length), 0, bytes, 0, 4);
                return bytes;
            }
        }

        /// <summary>
        /// The object serialized at the offset.
        /// </summary>
        public static object deserialize(byte[] bytes, int offset)
        {
            int length = BitConverter.ToInt32(bytes, offset);
            if (length == 4)
            {
                return null;
            }
            using (MemoryStream stream = new MemoryStream(bytes, offset + 4, length - 4))
            {
                return new BinaryFormatter().Deserialize(stream);
            }
        }

        public static object deSerialize(byte[] bytes, int offset)
        {
            return deserialize(bytes, offset);
        }
    }
}
