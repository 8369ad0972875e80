using System.Collections.Generic;
using System.IO;
using System.Xml;
using Ufida.T.EAP.Aop.Util;

namespace Ufida.T.EAP.MDD.Common
{
    /// <summary>
    /// Reads the services of a SpereFramework.config: each &lt;service interface="…" class="…"/&gt;
    /// names an interface and the class that implements it.
    /// </summary>
    public class XmlHandlerForServices
    {
        /// <summary>
        /// The services of the file, or null when there is no such file.
        /// </summary>
        public List<ServiceInfo> GetServicesInfo(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return null;
            }
            XmlDocument document = new XmlDocument();
            document.Load(fileName);
            List<ServiceInfo> services = new List<ServiceInfo>();
            foreach (XmlElement service in document.GetElementsByTagName("service"))
            {
                services.Add(new ServiceInfo(service.GetAttribute("interface"), service.GetAttribute("class"), null, fileName));
            }
            return services;
        }
    }
}
