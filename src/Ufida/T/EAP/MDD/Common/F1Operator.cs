using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace Ufida.T.EAP.MDD.Common
{
    /// <summary>
    /// Where the application's files are: its root (the web site's root, else the base directory
    /// of the process) and the SpereFramework.config there.
    /// </summary>
    public sealed class F1Operator
    {
        public const string SPERE_FRAMEWORK_CONFIG = "SpereFramework.config";

        private F1Operator()
        {
        }

        public static string getRootPath()
        {
            return HostingEnvironment.IsHosted ? HttpRuntime.AppDomainAppPath : AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// The SpereFramework.config at the root, when there is one.
        /// </summary>
        public static List<EAPFolderSearchConfig> getSpereFrameworkConfigList()
        {
            List<EAPFolderSearchConfig> configs = new List<EAPFolderSearchConfig>();
            string file = Path.Combine(getRootPath(), SPERE_FRAMEWORK_CONFIG);
            if (File.Exists(file))
            {
                configs.Add(new EAPFolderSearchConfig(file));
            }
            return configs;
        }
    }
}
