using System.IO;
using System.Xml;
using Ufida.T.EAP.MDD.Common;

namespace Ufida.T.EAP.Util
{
    /// <summary>
    /// Reads XML list files (&lt;item name="…"&gt;value&lt;/item&gt;) under the application's root.
    /// </summary>
    public sealed class XmlUtil
    {
        private XmlUtil()
        {
        }

        /// <summary>
        /// The path of a file in a folder of the application's root.
        /// </summary>
        public static string FilePath(string folder, string file)
        {
            return Path.Combine(F1Operator.getRootPath(), folder, file);
        }

        public static XmlList Read(string file)
        {
            XmlDocument document = new XmlDocument();
            document.Load(file);
            XmlList list = new XmlList();
            foreach (XmlElement item in document.GetElementsByTagName("item"))
            {
                list.Values[item.GetAttribute("name")] = item.InnerText;
            }
            return list;
        }
    }
}
