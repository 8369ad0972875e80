namespace Ufida.T.MB.Interface
{
    /// <summary>
    /// The mobile app (MB) of the account set.
    /// </summary>
    public interface IMBManagerService
    {
        /// <summary>
        /// Checks whether the cloud organisation opened the YKJ platform and updates the mobile
        /// app version of the data source to match.
        /// </summary>
        void CheckYKJAndUpdateAppVersion(string dataSource, string orgId, string ykjTenantId, string appVersion);
    }
}
