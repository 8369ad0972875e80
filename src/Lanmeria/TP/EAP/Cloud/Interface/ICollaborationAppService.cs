using Lanmeria.TP.EAP.Cloud.DTO;

namespace Lanmeria.TP.EAP.Cloud.Interface
{
    /// <summary>
    /// The collaboration app of the cloud users.
    /// </summary>
    public interface ICollaborationAppService
    {
        /// <summary>
        /// The app relation of the current cloud user; null when the user has none.
        /// </summary>
        UserAppRelationDTO GetCurCloudUserAppDTO();

        /// <summary>
        /// Takes the user (by its id in the account) out of the cloud organisation.
        /// </summary>
        void DeleteCloudUserAppDTOByTUserId(string userId);
    }
}
