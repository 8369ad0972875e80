namespace Ufida.T.EAP.MDD.Common
{
    /// <summary>
    /// A SpereFramework.config found for the application.
    /// </summary>
    public class EAPFolderSearchConfig
    {
        public EAPFolderSearchConfig(string configFile)
        {
            ConfigFile = configFile;
        }

        public string ConfigFile { get; private set; }
    }
}
