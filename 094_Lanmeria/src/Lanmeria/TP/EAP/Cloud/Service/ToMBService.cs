/*
 * Handles cloud enterprise-app membership against the management backend. GetUrlForJoinCloudApp
 * builds the configured app URL and adds an encrypted user payload, a client id, a timestamp and a
 * signature. The other methods either ask CloudManagementBackService for per-user cloud records
 * and read the flag stored under MenuInfo.TableName, or register users through JoinSer. Each
 * method reads the current RuntimeContext from ContextManager, so results depend on the calling
 * user and tenant. Multi-group tenants are checked per user against the backend; other tenants are
 * checked through the account's active menus or the cloud user code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Lanmeria.TP.EAP.Cloud.Interface;
using Ufida.T.EAP.AopBase;
using Ufida.T.EAP;
using Ufida.T.EAP.Linker;
using Lanmeria.TP.CloudDataBP;
using Lanmeria.TP.EAP;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.CloudAuthentication.Interface.Common;
using Lanmeria.TP.EAP.YXY.Interface.Service;
using Ufida.T.EAP.Basemethod.Service.Provider;
using Ufida.T.EAP.Privilege;
using Ufida.T.EAP.Privilege.DTO;
using Ufida.T.CloudAuthentication.Interface.UG;
using Ufida.T.EAP.Account;
using Lanmeria.TP.EAP.LogAction.Utils;
using Lanmeria.TP.EAP.Cloud.DTO.Common;
using Ufida.T.EAP.StorageStruct;
using Ufida.T.EAP.Account.Interface;
using Lanmeria.TP.EAP.Cloud.DTO.Common.JoinInOrg;
using System.Runtime.CompilerServices;

namespace Lanmeria.TP.EAP.Cloud.Service
{
    /// <summary>
    /// 与管理后台交互的相关服务
    /// </summary>
    public partial class ToMBService: IToMBService
    {
        #region 接口方法实现

        #region 解耦相关

        /// <summary>
        /// 获取item加入企业应用的链接
        /// </summary>
        /// <param name="redirectUrl">item 在企业应用中对应的链接</param>
        /// <returns></returns>
        public string GetUrlForJoinCloudApp( string redirectUrl )
        {
            string url = CloudApplicationInfo.CloudApp_Url;
            IDictionary<string, object> jsonParam = ActionUtil.GetTJsonParam(CloudApplicationInfo.MBAction_GettUserSource);

            // There are two ways to build the URL. When the configured action parameters carry
            // Args, those are serialized and encrypted, and the timestamp and signature come from
            // the cloud context. Otherwise fillTuserJson builds the payload from the account id,
            // and the timestamp and signature come from a newly set cloud item redirect.
            if ( jsonParam.ContainsKey("Args"))
            {
                Ufida.T.CodeModel.Utility.TenantUtil tU = new Ufida.T.CodeModel.Utility.TenantUtil();

                //用户信息KEY
                RuntimeContext context = ContextManager.Context;
                RuntimeContext.CloudContext cContext = context.CloudRealContext;
                var userIdentifier = cContext.UserIdentifier;

                string encrypt = Ufida.T.CodeModel.Utility.CommonUtility.JsonToString(jsonParam["Args"]);
                // The serialized Args are AES-encrypted by TenantUtil with a fixed key before
                // being appended as x-user.
                encrypt = tU.AESEncrypt(encrypt, "<AES_KEY>");

                string localRedirectUrl = this.ChangeRedirect(redirectUrl);
                // redirect_uri is added only when the configured URL has no query yet. The special
                // URL and the local redirect are UTF-8 encoded separately and then joined. Every
                // later parameter starts with an ampersand, which works for both URL shapes: for
                // example, a URL of "app" becomes "app?redirect_uri=" plus the encoded parts,
                // followed by "&x-user=".
                if (url.IndexOf("?") == -1)
                {
                    url = url + "?redirect_uri=" + TranslateJson.EncodeUtf8(CloudApplicationInfo.SpecialUrl) + TranslateJson.EncodeUtf8(localRedirectUrl);
                }
                else
                {
                    // 如果 配制的云端应用中的 url 上带有跳转地址，那 redirectUrl 会被忽略
                }

                url += "&x-user=" + encrypt;
                url += "&client_id=" + userIdentifier.YYID;
                url += "&x-timestamp=" + cContext.UserTimestamp;
                url += "&x-signature=" + cContext.UserSignature;
            }
            else
            {
                Ufida.T.CodeModel.Utility.TenantUtil tU = new Ufida.T.CodeModel.Utility.TenantUtil();

                //用户信息KEY
                RuntimeContext context = ContextManager.Context;
                var userIdentifier = context.CloudRealContext.UserIdentifier;

                string unid = context.AccountId;
               

                string encrypt = "";
                encrypt = tU.AESEncrypt(fillTuserJson(unid), "<AES_KEY>");

                string localRedirectUrl = this.ChangeRedirect(redirectUrl);
                if (url.IndexOf("?") == -1)
                {
                    url = url + "?redirect_uri=" + TranslateJson.EncodeUtf8(CloudApplicationInfo.SpecialUrl) + TranslateJson.EncodeUtf8(localRedirectUrl);
                }
                else
                {
                    // 如果 配制的云端应用中的 url 上带有跳转地址，那 redirectUrl 会被忽略
                }

                url += "&x-user=" + encrypt;
                url += "&client_id=" + userIdentifier.YYID;
                // Order matters: the timestamp and signature are read from CloudItemRedirectInfo
                // only after SetCloudItemRedirect has been called.
                Ufida.T.EAP.Cloud.Session.CloudContext.SetCloudItemRedirect();
                url += "&x-timestamp=" + Ufida.T.EAP.Cloud.Session.CloudContext.CloudItemRedirectInfo.Timestamp;
                url += "&x-signature=" + Ufida.T.EAP.Cloud.Session.CloudContext.CloudItemRedirectInfo.Signature;

            }

            return url;
        }

        /// <summary>
        /// 判断当前是否开通了企业应用
        /// </summary>
        /// <returns></returns>
        public bool IsOpenCloudApp()
        {
            // Returns true when the account's active menus contain the enterprise app id.
            return CloudSessionProxy.DoActiveMenusContainMenu( ContextManager.Context.AccountId, CloudApplicationInfo.CloudApp_ID );
        }

        /// <summary>
        /// 判断当前租户用户在多组织解耦项目中时是否已加入企业应用
        /// </summary>
        /// <returns></returns>
        public bool IsJoinedCloudApp()
        {
            var result = false;

            RuntimeContext context = ContextManager.Context;
            // For multi-group tenants, the backend record of the current user decides. That record
            // must hold a bool under MenuInfo.TableName, or the indexer or the cast throws. A user
            // with no record gives false. Other tenants fall back to IsOpenCloudApp.
            if (context.TenantRealContext is RuntimeContext.MultiGroupTenantContext)
            {
                string tid = context.TenantId;
                string uid = context.UserId;
                Dictionary<string, Dictionary<string, object>> dicUtDs = CloudManagementBackService.GetUserInfos(tid, new[] { uid });
                if (dicUtDs.ContainsKey(uid))
                {
                    result = (bool)dicUtDs[uid][MenuInfo.TableName];
                }
            }
            else
            {
                result = this.IsOpenCloudApp();
            }

            return result;
        }

        public void RegistCloudUserAndJoinOrg(Dictionary<string, string> tUserId_identifys)
        {
            JoinSer.RegistParam param = new JoinSer.RegistParam();
            // Each pair maps a user id to its identity string. Each user gets a JoinInOrg_User
            // carrying one identity, keyed by that same user id, and all users are sent in a
            // single RegistAndJoinInOrg call.
            foreach (var userIdIdentify in tUserId_identifys)
            {
                JoinInOrg_Identity identity = new JoinInOrg_Identity();
                identity.Str_Identity = userIdIdentify.Value;
                JoinInOrg_User joinUser = new JoinInOrg_User();
                joinUser.Identitys.Add(userIdIdentify.Key, identity);
                param.UserIdentitiesPair.Add(userIdIdentify.Key, joinUser);
            }

            JoinSer joinSer = new JoinSer();
            joinSer.RegistAndJoinInOrg(param);
        }

        /// <summary>
        /// 根据内部的用户ID 到云端用户池查询云端上的用户ID
        /// </summary>
        /// <param name="userId">内部用户ID</param>
        /// <param name="reforce">指定是否强制从管理后台查询</param>
        /// <returns>云端用户信息</returns>
        public Dictionary<string, object> GetCloudInfoByUserID(string userId, bool reforce)
        {
            // The account id is passed as the first argument and reforce is passed through; null
            // is returned when the backend returns null or has no entry for the user.
            Dictionary<string, Dictionary<string, object>> userInfo = CloudManagementBackService.GetUserInfos(ContextManager.Context.AccountId,
                new string[] { userId }, null, reforce);
            if (userInfo != null && userInfo.ContainsKey(userId))
            {
                return userInfo[userId];
            }

            return null;
        }

        /// <summary>
        /// 根据内部的用户ID 到云端用户池查询云端上的用户ID
        /// </summary>
        /// <param name="userId">内部用户ID</param>
        /// <returns>云端用户信息</returns>
        public Dictionary<string, object> GetCloudInfoByUserID(string userId)
        {
            // Calls the overload with reforce set to false, so the backend is not forced to
            // requery.
            return this.GetCloudInfoByUserID(userId, false);
        }

        public Dictionary<string, Tuple<bool, string>> GetUsersJoinedInfos(List<string> tUserIds)
        {
            RuntimeContext context = ContextManager.Context;
            var tid = context.TenantId;

            var rt = new Dictionary<string, Tuple<bool, string>>();

            Dictionary<string, Dictionary<string, object>> cloudInfos = new Dictionary<string, Dictionary<string, object>>();
            // If the backend fails, the error is logged and each requested id gets false with the
            // exception message, instead of the exception reaching the caller.
            try
            {
                cloudInfos = CloudManagementBackService.GetUserInfos(tid, tUserIds);
            }
            catch (Exception e)
            {
                SystemLogger.SaveLog("GetUsersJoinedInfos", "ToMBService.GetUsersJoinedInfos", e);
                foreach (var userid in tUserIds)
                {
                    rt.Add(userid, new Tuple<bool, string>(false, e.Message));
                }
                return rt;
            }

            // Each id ends up with one of three results: false with "not initialized" when the
            // backend has no entry, true when the flag is set, and false otherwise. rt.Add throws
            // ArgumentException if tUserIds contains duplicates, both in this loop and in the
            // catch block above.
            foreach (var userid in tUserIds)
            {
                if (!cloudInfos.ContainsKey(userid))
                {
                    rt.Add(userid, new Tuple<bool, string>(false, "云端未初始化该用户"));
                    continue;
                }

                // The backend entry must hold a bool under MenuInfo.TableName; a missing key or a
                // non-bool value throws.
                if ((bool)cloudInfos[userid][MenuInfo.TableName])
                {
                    rt.Add(userid, new Tuple<bool, string>(true, "已加入企业应用"));
                }
                else
                {
                    rt.Add(userid, new Tuple<bool, string>(false, "未加入企业应用"));
                }
            }

            return rt;
        }

        public bool IsCurUserJoinedCloudApp()
        {
            var isExist = false;

            RuntimeContext context = ContextManager.Context;
            if (context.TenantRealContext is RuntimeContext.MultiGroupTenantContext)
            {
                string tid = context.TenantId;
                string uid = context.UserId;
                Dictionary<string, Dictionary<string, object>> dicUtDs = CloudManagementBackService.GetUserInfos(tid, new[] { uid });

                // Unlike IsJoinedCloudApp, the mere presence of the user's entry counts here; its
                // joined flag is not read.
                if (dicUtDs.Keys.Contains(uid))
                {
                    isExist = true;
                }
            }
            else
            {
                CloudUserDTO userinfo = context.GetCloudUserInfo();
                // Other tenants are queried by cloud user code for the MenuInfo.TableName field,
                // and any non-null answer counts as joined.
                object rlt = CloudManagementBackService.GetUserInfo(userinfo.UserCode, new List<String> { MenuInfo.TableName });
                if (rlt != null)
                {
                    isExist = true;
                }
            }

            return isExist;
        }
        #endregion
        #endregion
    }
}
