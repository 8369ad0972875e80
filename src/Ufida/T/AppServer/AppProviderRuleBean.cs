using System;

namespace Ufida.T.AppServer
{
    /// <summary>
    /// The servers that provide an application's service.
    /// </summary>
    [Serializable]
    public class AppProviderRuleBean
    {
        public string[] Provider { get; set; }
    }
}
