namespace Lanmeria.TP.EAP.Cloud.Interface
{
    /// <summary>
    /// The synchronisation of the organisation with the YouKeJia platform.
    /// </summary>
    public interface IYKJSyncOrgService
    {
        void SyncOrg(string mobile);

        void CloudLoginPurOrg();

        object CheckMobileBeforeSyncYKJ();

        object GetYKJSyncProgress();

        object GetTenantOpenedProducts();

        void NotifyYKJFetchinigData();

        object GetCurrentYKJUserMapping();

        object GetCurrentYKJTentantId();

        string GetYKJAPIData();
    }
}
