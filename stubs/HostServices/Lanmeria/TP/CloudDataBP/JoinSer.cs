// Stand-in for the cloud's join-organisation service (not rebuilt): it registers each user, with
// its identities, into the management backend's pool (CloudManagementBackService) of the current
// tenant, joined to the enterprise app.
using System.Collections.Generic;
using System.Linq;
using Lanmeria.TP.EAP.Cloud.DTO.Common;
using Lanmeria.TP.EAP.Cloud.DTO.Common.JoinInOrg;
using Ufida.T.CloudAuthentication.Interface.Common;
using Ufida.T.EAP.Linker;

namespace Lanmeria.TP.CloudDataBP
{
    public class JoinSer
    {
        public void RegistAndJoinInOrg(RegistParam param)
        {
            string tenantId = ContextManager.Context.TenantId;
            foreach (var user in param.UserIdentitiesPair)
            {
                CloudManagementBackService.SetUserInfo(tenantId, user.Key, new Dictionary<string, object>
                {
                    { "Identitys", user.Value.Identitys.Values.Select(i => i.Str_Identity).ToList() },
                    { MenuInfo.TableName, true }
                });
            }
        }

        /// <summary>
        /// The users to register, by user id.
        /// </summary>
        public class RegistParam
        {
            public RegistParam()
            {
                UserIdentitiesPair = new Dictionary<string, JoinInOrg_User>();
            }

            public Dictionary<string, JoinInOrg_User> UserIdentitiesPair { get; set; }
        }
    }
}
