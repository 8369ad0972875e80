using Lanmeria.TP.EAP.Cloud.Interface;
using Ufida.T.EAP.Utils;

namespace Ufida.T.EAP.Portal.UIP
{
    /// <summary>
    /// The synchronisation of the organisation with the YouKeJia platform.
    /// </summary>
    public static class YKJSyncOrgService
    {
        private static IYKJSyncOrgService Service
        {
            get { return BusinessHelper.GetService<IYKJSyncOrgService>(); }
        }

        public static void SyncOrg(string mobile) { Service.SyncOrg(mobile); }
        public static void CloudLoginPurOrg() { Service.CloudLoginPurOrg(); }
        public static object CheckMobileBeforeSyncYKJ() { return Service.CheckMobileBeforeSyncYKJ(); }
        public static object GetYKJSyncProgress() { return Service.GetYKJSyncProgress(); }
        public static object GetTenantOpenedProducts() { return Service.GetTenantOpenedProducts(); }
        public static void NotifyYKJFetchinigData() { Service.NotifyYKJFetchinigData(); }
        public static object GetCurrentYKJUserMapping() { return Service.GetCurrentYKJUserMapping(); }
        public static object GetCurrentYKJTentantId() { return Service.GetCurrentYKJTentantId(); }
        public static string GetYKJAPIData() { return Service.GetYKJAPIData(); }
    }
}
