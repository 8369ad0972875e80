using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// Deep copies of serializable objects.
    /// </summary>
    public sealed class Clone
    {
        private Clone()
        {
        }

        public static object GetClone(object value)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, value);
                stream.Position = 0;
                return formatter.Deserialize(stream);
            }
        }
    }
}
