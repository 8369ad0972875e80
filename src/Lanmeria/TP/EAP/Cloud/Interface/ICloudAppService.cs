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

        /// <summary>
        /// The account's cloud organisation.
        /// </summary>
        CloudAppDTO GetCloudAppDTO();

        /// <summary>
        /// Unbinds the account from its cloud organisation.
        /// </summary>
        void RemoveCloudApp(CloudUserTokenDTO tokenDto);

        /// <summary>
        /// Creates a cloud organisation of the name and binds the account to it with the user
        /// joined; the new organisation's id.
        /// </summary>
        string CreateAndJoinNewCloudOrg(string userId, CloudUserTokenDTO tokenDto, string identify, string orgName);

        /// <summary>
        /// Binds the account to the existing cloud organisation with the user joined.
        /// </summary>
        void CreateAndJoinExistCloudOrg(string userId, CloudUserTokenDTO tokenDto, string identify, string orgId);
    }
}
