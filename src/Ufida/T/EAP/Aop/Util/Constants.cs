using System;
using System.IO;
using System.Web;

namespace Ufida.T.EAP.Aop.Util
{
    public sealed partial class Constants
    {
        /// <summary>
        /// The full path of a file of the application server's folder: in the web site the
        /// Appserver folder beside it (&lt;layout&gt;/website, &lt;layout&gt;/Appserver), in another
        /// process its own base folder. E.g. "/config/CloudConfig.xml" gives
        /// &lt;layout&gt;/Appserver/config/CloudConfig.xml.
        /// </summary>
        public static string getAbsolutePath(string relativePath)
        {
            if (string.IsNullOrEmpty(baseFilePath))
            {
                string siteRoot = HttpRuntime.AppDomainAppPath;
                baseFilePath = string.IsNullOrEmpty(siteRoot)
                    ? AppDomain.CurrentDomain.BaseDirectory
                    : Path.Combine(Directory.GetParent(siteRoot.TrimEnd('\\', '/')).FullName, "Appserver");
            }
            return Path.Combine(baseFilePath, relativePath.TrimStart('\\', '/'));
        }
    }
}
