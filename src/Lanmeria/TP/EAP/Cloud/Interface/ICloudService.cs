using System.Collections.Generic;
using Lanmeria.TP.EAP.Cloud.DTO;

namespace Lanmeria.TP.EAP.Cloud.Interface
{
    /// <summary>
    /// The account's link to the cloud platform: its cloud enterprise (organisation) and the
    /// cloud apps opened for it.
    /// </summary>
    public interface ICloudService
    {
        /// <summary>
        /// The tenant id of the YKJ (YouKeJia) platform the organisation opened; empty when it
        /// opened none.
        /// </summary>
        string GetYKJTenantId(string orgId);

        /// <summary>
        /// Whether the user has joined the cloud organisation: 1 joined, -1 not asked (no cloud
        /// user), other codes not joined.
        /// </summary>
        int CheckJoinedCloudOrg(Ufida.T.EAP.Privilege.UserDTO user);

        /// <summary>
        /// Whether the cloud user manages the apps of the organisation.
        /// </summary>
        bool IsInAppManagers(string cloudUserId, string orgId);

        /// <summary>
        /// Whether a cloud user has the mobile number; cloudUser gets that user.
        /// </summary>
        bool HasCloudUser(string mobile, ref Lanmeria.TP.EAP.Cloud.DTO.CloudUserDTO cloudUser, bool refresh);

        /// <summary>
        /// Whether the cloud user is an open (experience) user, and turning it into a user of the
        /// account; null with the message when that fails.
        /// </summary>
        bool IsOpenUser(string cloudUserId);

        Ufida.T.EAP.Privilege.UserDTO TurnOpenUser(string cloudUserId, out string message);

        /// <summary>
        /// The token of the cloud user that the authorisation code stands for.
        /// </summary>
        CloudUserTokenDTO GetCloudUserToken(string authCode);

        /// <summary>
        /// The cloud user of the access token (its mobile, e-mail and joined organisations).
        /// </summary>
        CloudUserDTO GetCloudUserInfoByToken(string accessToken);

        /// <summary>
        /// Of the organisations, those that already hold a T+ cloud app.
        /// </summary>
        List<string> GetTPlusCloudOrgList(List<string> orgIds);

        /// <summary>
        /// The id of the cloud organisation of the full name; empty when there is none.
        /// </summary>
        string GetCloudOrgIdyFullName(string fullName);

        /// <summary>
        /// The products the tenant opened; throws when the tenant opened none.
        /// </summary>
        List<string> GetTenantOpenedProducts(string orgId);

        /// <summary>
        /// Whether the cloud user is in the linker (connector) of the organisation; checkSuccess
        /// tells whether the check could be made.
        /// </summary>
        bool IsJoinedLinker(string cloudUserId, string orgId, out bool checkSuccess);

        /// <summary>
        /// Opens the organisation on the YKJ platform for the cloud user of the mobile.
        /// </summary>
        void SyncOrgToYKJ(string orgId, string cloudUserId, string mobile);

        /// <summary>
        /// Whether the linker of the current organisation is open, and adding the current user to it.
        /// </summary>
        bool CheckLinkInitStatus();

        void AddCurrentLinkUser();

        /// <summary>
        /// Removes the binding of the organisation to the web server.
        /// </summary>
        void RemoveBindingOrgIdAndWebServer(string orgId, string accessToken, string webServer);
    }
}
