using System.Collections.Concurrent;
using Lanmeria.TP.EAP.Cloud.BE;
using Lanmeria.TP.EAP.Cloud.BP;
using Lanmeria.TP.EAP.Cloud.DTO;

namespace Lanmeria.TP.EAP.Cloud.Common
{
    /// <summary>
    /// The addresses of the cloud services (from CSPConstant) and the organisations' access to the
    /// service platform.
    /// </summary>
    public static class CSPCloudCommon
    {
        private static readonly ConcurrentDictionary<string, CSPAccessInfo> accessCache = new ConcurrentDictionary<string, CSPAccessInfo>();

        public static string BizSvrCloudUrl
        {
            get { return CSPConstant.BizSystemUrl; }
        }

        /// <summary>
        /// The business service's address with a closing slash, before its pages.
        /// </summary>
        public static string BizSvrHostPrefix
        {
            get { return CSPConstant.BizSystemUrl + "/"; }
        }

        public static string SetDataSourceUrl
        {
            get { return CSPConstant.CSPUrl + "/SetDataSource"; }
        }

        public static int BizSvcRequestTimeOut()
        {
            return CSPConstant.CSPTimeOut;
        }

        public static CSPAppVerification GetCSPVerificationInfoByDataSource(string dataSource)
        {
            return new CSPAppVerification { appKey = CSPConstant.AppKey, appSecret = CSPConstant.AppSecret };
        }

        /// <summary>
        /// The access of the data source's organisation, null when the account has none.
        /// </summary>
        public static CSPAccessInfo GetCSPAccessInfoWithCache(string dataSource)
        {
            AccountInfoDTO org = new AccountInfoBE().GetAccountInfoDTOByDataSource(dataSource);
            if (org == null || string.IsNullOrEmpty(org.OrgId))
            {
                return null;
            }
            return GetCSPAccessInfoWithCache(dataSource, GetCSPVerificationInfoByDataSource(dataSource), org.OrgId);
        }

        /// <summary>
        /// The organisation's access token, asked of the platform with the app's key and secret and
        /// kept once given; without one the token is null.
        /// </summary>
        public static CSPAccessInfo GetCSPAccessInfoWithCache(string dataSource, CSPAppVerification app, string orgId)
        {
            CSPAccessInfo access;
            if (accessCache.TryGetValue(dataSource + "|" + orgId, out access))
            {
                return access;
            }
            PostContent content = new PostContent(CSPConstant.CSPUrl + "/?Action=GetOrgAccessToken", new SVRContent("Gateway", dataSource, null));
            content.requestContent = new { appKey = app.appKey, appSecret = app.appSecret, orgId = orgId };
            CSPResponseContent answer = HttpPost.PostToCSP(content);
            access = new CSPAccessInfo { orgId = orgId, accessToken = answer.IsSuccess ? answer.GetStringValue("accessToken") : null };
            if (access.accessToken != null)
            {
                accessCache[dataSource + "|" + orgId] = access;
            }
            return access;
        }
    }
}
