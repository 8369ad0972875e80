using System.Collections.Generic;
using System.Xml;

namespace Ufida.T.EAP.Cluster.Proxy
{
    /// <summary>
    /// The components of a cluster configuration file by their id attribute.
    /// </summary>
    public class XmlComponentLoader
    {
        private readonly Dictionary<string, XmlNode> components = new Dictionary<string, XmlNode>();

        public XmlComponentLoader(string file)
        {
            XmlDocument document = new XmlDocument();
            document.Load(file);
            foreach (XmlElement component in document.GetElementsByTagName("component"))
            {
                components[component.GetAttribute("id")] = component;
            }
        }

        public IDictionary<string, XmlNode> Components
        {
            get { return components; }
        }
    }
}
