using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace Ufida.T.EAP.Service
{
    /// <summary>
    /// The named fields of an answer to a client, written out as one buffer.
    /// </summary>
    public class EngineData
    {
        private readonly Dictionary<string, object> data = new Dictionary<string, object>();

        public string StringCharset { get; set; }

        public void putData(string name, object value)
        {
            data[name] = value;
        }

        /// <summary>
        /// The fields binary-serialized.
        /// </summary>
        public byte[] buffer
        {
            get
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    new BinaryFormatter().Serialize(stream, data);
                    return stream.ToArray();
                }
            }
        }
    }
}
