using Lanmeria.TP.EAP.Cloud.DTO;

namespace Lanmeria.TP.EAP.Cloud.Interface
{
    /// <summary>
    /// The state of the account's cloud application.
    /// </summary>
    public interface ICloudAppService
    {
        CloudAppStateEnum GetCloudAppState();

        /// <summary>
        /// Before an account is restored over the data source.
        /// </summary>
        void BeforeRestoreAccount(string dsName);

        /// <summary>
        /// After an account is restored to the data source.
        /// </summary>
        void AfterRestoreAccount(string dsName);
    }
}
