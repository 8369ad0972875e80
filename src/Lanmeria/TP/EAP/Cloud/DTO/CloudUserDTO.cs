using System;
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
    }
}
