using System;
using System.IO;
using System.Xml.Serialization;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// Objects to and from XML text.
    /// </summary>
    public sealed class XML
    {
        private XML()
        {
        }

        public static string Serializetostr(object obj)
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(obj.GetType()).Serialize(writer, obj);
                return writer.ToString();
            }
        }

        public static object Deserialize(string xml, Type type)
        {
            using (StringReader reader = new StringReader(xml))
            {
                return new XmlSerializer(type).Deserialize(reader);
            }
        }
    }
}
