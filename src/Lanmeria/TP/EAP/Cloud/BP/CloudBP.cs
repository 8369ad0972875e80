using System;
using Lanmeria.TP.EAP.Cloud.Common.Util;
using Lanmeria.TP.EAP.Cloud.DTO;

namespace Lanmeria.TP.EAP.Cloud.BP
{
    public partial class CloudBP
    {
        /// <summary>
        /// The organisation the cloud platform registered (in use) and the token of the user who
        /// registered it. A refused registration throws a BizException with the platform's code
        /// and message. The callers register, and pass false for isJoin.
        /// </summary>
        private Tuple<CloudAppDTO, CloudUserTokenDTO> DealWithRegistRespose(CSPResponseContent responseInfo, bool isJoin)
        {
            if (responseInfo.GetIntValue("code") != 0)
            {
                BizException bizEx = BizException.NewInstance("CloudApp", responseInfo.GetIntValue("code").ToString(), responseInfo.GetStringValue("message") ?? "注册云组织失败");
                log.Error("RegistCloudOrg response is not success" + responseInfo.ToJsonString(), bizEx);
                throw bizEx;
            }
            CloudAppDTO appDto = new CloudAppDTO
            {
                OrgId = responseInfo.GetStringValue("orgId"),
                OrgName = responseInfo.GetStringValue("orgName"),
                OrgKey = responseInfo.GetStringValue("orgKey"),
                OrgUniqueCode = responseInfo.GetStringValue("orgUniqueCode"),
                StateEnum = CloudAppStateEnum.Using
            };
            CloudUserTokenDTO tokenDto = new CloudUserTokenDTO
            {
                cloudUserId = responseInfo.GetStringValue("userId"),
                cloudUserName = responseInfo.GetStringValue("userName"),
                cloudAccessToken = responseInfo.GetStringValue("accessToken"),
                expiredTime = responseInfo.GetIntValue("expiredTime"),
                isAdministrator = responseInfo.GetBoolValue("isAdministrator"),
                state = CloudAppStateEnum.Using
            };
            return Tuple.Create(appDto, tokenDto);
        }
    }
}
