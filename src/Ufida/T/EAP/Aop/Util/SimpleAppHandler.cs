using Ufida.T.EAP.Logging;
using Ufida.T.EAP.MDD.Common;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// The application checker of a single application: it logs the service registry files the
    /// loader is to read.
    /// </summary>
    public class SimpleAppHandler : IAppHandler
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(SimpleAppHandler));

        public void checkApps()
        {
            foreach (EAPFolderSearchConfig config in F1Operator.getSpereFrameworkConfigList())
            {
                log.Info("Service registry: " + config.ConfigFile);
            }
        }
    }
}
