using System;
using System.Collections.Generic;
using Ufida.T.SM.Login.DTO;

namespace Lanmeria.TP.EAP.Cloud.DTO
{
    /// <summary>
    /// A local user who works as a cloud user, and its login state.
    /// </summary>
    [Serializable]
    public class CloudUserDTO
    {
        public string UserId { get; set; }

        public string UserName { get; set; }

        public LoginStateEnum UserState { get; set; }

        public string Mobile { get; set; }

        public string Email { get; set; }

        /// <summary>
        /// The cloud organisations the user joined: name by organisation id.
        /// </summary>
        public Dictionary<string, string> JoinedOrgIdDic { get; set; }
    }
}
