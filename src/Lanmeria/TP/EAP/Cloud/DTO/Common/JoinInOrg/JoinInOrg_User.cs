using System;
using System.Collections.Generic;

namespace Lanmeria.TP.EAP.Cloud.DTO.Common.JoinInOrg
{
    /// <summary>
    /// A user who joins the organisation, with its identities by user id.
    /// </summary>
    [Serializable]
    public class JoinInOrg_User
    {
        public JoinInOrg_User()
        {
            Identitys = new Dictionary<string, JoinInOrg_Identity>();
        }

        public Dictionary<string, JoinInOrg_Identity> Identitys { get; set; }
    }
}
