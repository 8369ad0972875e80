using System;
using System.Collections.Generic;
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

        /// <summary>
        /// Binds the cloud user to the user of the account before the organisation is chosen: 1
        /// with an empty message when done, else the reason.
        /// </summary>
        Tuple<int, string> BeforeBindToCloudUser(string userId, string identify, string cloudUserId);

        /// <summary>
        /// The identities (mobile first) of the cloud users, by cloud user id.
        /// </summary>
        Dictionary<string, Tuple<string, string>> GetIdentifysByCloudUserIds(List<string> cloudUserIds);
    }
}
