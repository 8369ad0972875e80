using Ufida.T.EAP.App;

namespace Ufida.T.EAP.GZQ.UIP
{
    public static class ErpHelper
    {
        /// <summary>
        /// Whether the licence opens the page gate of the function code.
        /// </summary>
        public static bool IsEnablePagegate(string functionCode)
        {
            return AppSys.Instance.LicInfo.HasFunction(functionCode);
        }
    }
}
