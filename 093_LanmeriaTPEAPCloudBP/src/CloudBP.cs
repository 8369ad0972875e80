/*
 * Wraps the CSP calls for a cloud org: registration, fetching user and admin access tokens,
 * setting and cancelling org managers, reading and assigning the org unique code, and quitting the
 * org. Most methods share the cspBP field, check the response's state or code, and throw a
 * BizException with a method-specific code when CSP does not report success. Admin tokens come
 * from GetCloudAdminUserTokenFromCSP, which picks the first listed admin other than an excluded
 * user and checks that CSP still marks that user as administrator. The unique-code methods pass
 * that admin token to CSP, or null when none was found.
 */
using Lanmeria.ERP.Tools.Security;
using Lanmeria.TP.EAP.Cloud.BE;
using Lanmeria.TP.EAP.Cloud.Common;
using Lanmeria.TP.EAP.Cloud.Common.Util;
using Lanmeria.TP.EAP.Cloud.DTO;
using System;
using Ufida.T.EAP.NetJoin.Utility;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.Kernel.OEM;
using Ufida.T.SM.Interface;
using Ufida.T.EAP.Logging;
using System.Collections.Generic;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.Cache.CacheIntf;
using Ufida.T.EAP.Cache.Client;

namespace Lanmeria.TP.EAP.Cloud.BP
{
    public partial class CloudBP
    {
        private ILog log = LoggingHelper.GetLog<CloudBP>();
        /// <summary>
        /// Used by every method except GetCloudUserTokenFromCSP, which creates its own client.
        /// </summary>
        private CSPInteractBP cspBP = new CSPInteractBP();

        /// <param name="orgName">在U8C创建的云BOS 名称</param>
        /// <param name="tokenDto">当前用户详细信息</param>
        public Tuple<CloudAppDTO, CloudUserTokenDTO> RegistTPlusCloudOrg(CloudUserTokenDTO tokenDto, string orgName, string accountId)
        {
            // Registers by org name and hands the response to DealWithRegistRespose with false.
            var responseInfo = cspBP.RegistCloudOrg(orgName, tokenDto, accountId);
            return DealWithRegistRespose(responseInfo, false);
        }

        private void UpdateWebAppInfo(string orgId)
        {
            // Looks up the web instance for the current data source, service IP and port, and
            // throws code 11295 when none exists.
            CloudWebInstanceBP webInstanceBP = new CloudWebInstanceBP();
            WebInstanceDTO dto = webInstanceBP.GetWebInfoDTO(AppUtility.Current.DataSource, AppUtility.ServiceIp, AppUtility.ServicePort);
            if (dto != null)
            {
                dto.OrgId = orgId;
                webInstanceBP.UpdateWebInfoDTO(AppUtility.Current.DataSource, dto);
            }
            else
            {
                BizException bizEx = BizException.NewInstance("CloudApp", "11295", "更新云应用中Web实例信息无效");
                log.Error("", bizEx);
                throw bizEx;
            }
        }
        /// <param name="tokenDto">当前用户详细信息</param>
        public Tuple<CloudAppDTO, CloudUserTokenDTO> RegistTPlusCloudOrg(String orgId, CloudUserTokenDTO tokenDto, String accountId)
        {
            // Same registration flow, with the org id as the first argument.
            var responseInfo = cspBP.RegistCloudOrg(orgId, tokenDto, accountId);

            return DealWithRegistRespose(responseInfo, false);
        }
        /// <summary>
        /// 使用云账号登录T+客户端或者T+OL后，云用户未绑定云组织时，调用此方法惰性获取Accesstoken
        /// </summary>
        /// <param name="cloudUserId"></param>
        /// <returns></returns>
        public CloudUserTokenDTO GetCloudUserTokenFromCSP(CloudAppDTO appDto, string cloudUserId)
        {
            CSPInteractBP bp = new CSPInteractBP();
            CloudUserTokenDTO dto = null;
            // Returns null unless CSP answers code 0; only then are the name, token, expiry and
            // admin flag filled in.
            var respone = bp.GetCloudUserAccessToken(appDto, cloudUserId);
            if (respone.GetIntValue("code") == 0)
            {
                dto = new CloudUserTokenDTO();
                dto.cloudUserId = cloudUserId;
                dto.cloudUserName = respone.GetStringValue("userName");
                dto.cloudAccessToken = respone.GetStringValue("accessToken");
                dto.expiredTime = respone.GetIntValue("expiredTime");
                dto.isAdministrator = respone.GetBoolValue("isAdministrator");
            }
            return dto;
        }
        public CloudUserTokenDTO GetCloudAdminUserTokenFromCSP(CloudAppDTO appDto, string excludeCloudUserId)
        {
            // For example, admins [A, B] with A excluded gives B's token. Returns null on an empty
            // list, when the only listed users are excluded, or when CSP issues a token but no
            // longer marks the user as administrator.
            CSPResponseContent csRes = cspBP.GetAdminUserList(1);
            List<CloudUserAppDTO> dtoList = csRes.GetObject<List<CloudUserAppDTO>>();
            if (dtoList == null || dtoList.Count == 0)
                return null;
            String cloudUserId = null;
            foreach (var dto in dtoList)
            {
                if (dto.CloudUserId == excludeCloudUserId)
                    continue;
                cloudUserId = dto.CloudUserId;
                break;
            }
            if (cloudUserId == null)
                return null;
            CloudUserTokenDTO dtoToken = GetCloudUserTokenFromCSP(appDto,cloudUserId);
            if(dtoToken!=null && dtoToken.cloudAccessToken !=null && !dtoToken.isAdministrator)
                return null;
            return dtoToken;
        }

        public void SetCloudOrgManager(CloudAppDTO appDto, string cloudUserId, out CloudUserTokenDTO adminTokenDto)
        {
            // The admin token is looked up before the change, excluding the user being promoted.
            // The out value is set even when the call then throws code 11611.
            adminTokenDto = GetCloudAdminUserTokenFromCSP(appDto, cloudUserId);
            var responseInfo = cspBP.SetOrgManager(appDto, cloudUserId);
            String state = responseInfo.GetStringValue("state");
            if (!"SUCCESS".Equals(state))
            {
                BizException bizEx = BizException.NewInstance("CloudApp", "11611", "设置集团管理员时异常");
                log.Error("SetOrgManager response is not success" + responseInfo.ToJsonString(), bizEx);
                throw bizEx;
            }
        }
        public void CancelCloudOrgManager(CloudAppDTO appDto, string cloudUserId)
        {
            // Any state other than "SUCCESS" throws code 11612.
            var responseInfo = cspBP.CancelOrgManager(appDto, cloudUserId);
            String state = responseInfo.GetStringValue("state");
            if (!"SUCCESS".Equals(state))
            {
                BizException bizEx = BizException.NewInstance("CloudApp", "11612", "取消集团管理员时异常");
                log.Error("",bizEx);
                throw bizEx;
            }
        }
        public void SetCloudOrgUniqueCode(CloudAppDTO appDto, string uniqueCode, out CloudUserTokenDTO adminTokenDto)
        {
            String orgUniqueCode = uniqueCode;
            adminTokenDto = GetCloudAdminUserTokenFromCSP(appDto,null);
            // Org info from CSP is copied onto appDto before the code is set, so appDto reflects
            // the org as CSP holds it.
            CSPResponseContent responseInfo = cspBP.GetCloudOrgInfo(appDto.OrgId, CloudAppConst.cspAppCode_EapPub, adminTokenDto == null ? null : adminTokenDto.cloudAccessToken);
            var orgRespInfo = responseInfo.GetObject<CloudOrgDet>();
            DTOUtility.CopyProperties(orgRespInfo, appDto);
            if (String.IsNullOrEmpty(orgUniqueCode))
                orgUniqueCode = new CloudAppBP().GenerateCloudOrgUniqeCodeByDataSource(AppUtility.Current.DataSource) + "-" + (int)((new Random()).NextDouble() * 100000);
            appDto.OrgUniqueCode = orgUniqueCode;
            CSPResponseContent csRes = cspBP.UpdateOrgUniqueCode(appDto, adminTokenDto == null ? null : adminTokenDto.cloudAccessToken);
            responseInfo = cspBP.GetCloudOrgInfo(appDto.OrgId, CloudAppConst.cspAppCode_EapPub, adminTokenDto == null ? null : adminTokenDto.cloudAccessToken);
            orgRespInfo = responseInfo.GetObject<CloudOrgDet>();
            // After the update the org info is read again. A different non-empty code throws
            // 11610; an empty or missing code is accepted.
            if (orgRespInfo != null && !String.IsNullOrEmpty(orgRespInfo.orgUniqueCode) && !orgRespInfo.orgUniqueCode.Equals(appDto.OrgUniqueCode))
            {
                BizException bizEx = BizException.NewInstance("CloudApp", "11610", "无效统一企业码返回");
                log.Error(" csp response is invalid:" + orgRespInfo.orgUniqueCode + ", while try to set " + appDto.OrgUniqueCode,bizEx);
                throw bizEx;
            }
        }
        public String GetCloudOrgUniqueCode(CloudAppDTO appDto, out CloudUserTokenDTO adminTokenDto){
            // The admin token is fetched first in every case. An existing code on appDto is
            // returned without any org info call.
            adminTokenDto = GetCloudAdminUserTokenFromCSP(appDto, null);
            if (!String.IsNullOrEmpty(appDto.OrgUniqueCode))
                return appDto.OrgUniqueCode;
            var responseInfo = cspBP.GetCloudOrgInfo(appDto.OrgId, CloudAppConst.cspAppCode_EapPub, adminTokenDto == null ? null : adminTokenDto.cloudAccessToken);
            var orgRespInfo= responseInfo.GetObject<CloudOrgDet>();
            DTOUtility.CopyProperties(orgRespInfo, appDto);
            String orgUniqueCode = appDto.OrgUniqueCode;
            // If CSP also has no code, a new one is generated and assigned through
            // SetCloudOrgUniqueCode, which overwrites adminTokenDto.
            if (String.IsNullOrEmpty(appDto.OrgUniqueCode))
            {
                orgUniqueCode = new CloudAppBP().GenerateCloudOrgUniqeCodeByDataSource(AppUtility.Current.DataSource) + "-" + (int)((new Random()).NextDouble() * 100000);
                appDto.OrgUniqueCode = orgUniqueCode;
                SetCloudOrgUniqueCode(appDto, orgUniqueCode, out adminTokenDto);
                // Assigned again after the call so the generated code stays on appDto.
                appDto.OrgUniqueCode = orgUniqueCode;
            }
            return orgUniqueCode;
        }
        public void QuitCloudOrg(CloudAppDTO appDto, string cloudUserId)
        {
            // Any state other than "SUCCESS" throws code 11600.
            var responseInfo = cspBP.QuitCloudOrg(appDto, cloudUserId);
            String state = responseInfo.GetStringValue("state");
            if (!"SUCCESS".Equals(state))
            {
                BizException bizEx = BizException.NewInstance("CloudApp", "11600", "退出云应用时异常");
                log.Error("",bizEx);
                throw bizEx;
            }
        }
    }
}
