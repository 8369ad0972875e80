using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Ufida.T.EAP.Service
{
    /// <summary>
    /// Reads the fields of a client message from its stream: strings and numbers behind their
    /// type, objects binary-serialized.
    /// </summary>
    public class Engine
    {
        private readonly BinaryReader reader;
        private readonly Stream stream;

        public Engine(Stream stream)
        {
            this.stream = stream;
            this.reader = new BinaryReader(stream);
        }

        public static string decodeString(Engine engine)
        {
            return engine.reader.ReadBoolean() ? engine.reader.ReadString() : null;
        }

        public static int decodeInt(Engine engine)
        {
            return engine.reader.ReadInt32();
        }

        public static object decodeObject(Engine engine)
        {
            return engine.reader.ReadBoolean() ? new BinaryFormatter().Deserialize(engine.stream) : null;
        }
    }
}
