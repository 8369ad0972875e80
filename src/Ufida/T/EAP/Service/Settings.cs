using System.Configuration;

namespace Ufida.T.EAP.Service
{
    /// <summary>
    /// Server settings by path ("sys/trafficip"), read from the appSettings.
    /// </summary>
    public sealed class Settings
    {
        private Settings()
        {
        }

        public static string getSetting(string path)
        {
            return ConfigurationManager.AppSettings[path];
        }
    }
}
