using System.Collections.Generic;

namespace Ufida.T.EAP.GZQ.UIP
{
    /// <summary>
    /// The synchronisation of the account's data to the cloud.
    /// </summary>
    public static class AccountCusCloudFact
    {
        public static void ActiveCloudSyncUser(string account)
        {
            CloudAccountUserFactory.GetCloudAccountFacade().ActiveCloudSyncUser(account);
        }

        /// <summary>
        /// The progress of the account's data migration.
        /// </summary>
        public static Dictionary<string, object> GetProcess2(string account)
        {
            return CloudAccountUserFactory.GetCloudAccountFacade().GetProcess2(account) ?? new Dictionary<string, object>();
        }

        public static object GetSyncGZQOAProcessData()
        {
            return CloudAccountUserFactory.GetCloudAccountFacade().GetSyncGZQOAProcessData();
        }
    }
}
