using System.Collections.Generic;

namespace Ufida.T.EAP.GZQ.Interface
{
    /// <summary>
    /// The cloud account of the account set: its synchronisation with the work circle and the
    /// migration of its data.
    /// </summary>
    public interface ICloudAccountFacade
    {
        void SetAccountInfo(string identify, string authCode, string productSN, string tenantId);

        /// <summary>
        /// Synchronises the organisation with the work circle's OA; "Success" when done.
        /// </summary>
        string SyncGZQOA();

        object GetSyncGZQOAProcessData();

        object GetSuperAccountSyncOAInfo();

        void ActiveCloudSyncUser(string account);

        Dictionary<string, object> GetProcess2(string account);

        void UpdateSmartOptions();
    }
}
