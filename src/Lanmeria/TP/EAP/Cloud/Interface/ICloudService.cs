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
    }
}
