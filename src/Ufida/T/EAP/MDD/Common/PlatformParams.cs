namespace Ufida.T.EAP.MDD.Common
{
    /// <summary>
    /// The platform's configuration as the service loader reads it.
    /// </summary>
    public class PlatformParams
    {
        public string RootPath { get; set; }
    }
}
