using Lanmeria.TP.EAP.Cloud.Common;
using Lanmeria.TP.EAP.Cloud.DTO;
using Ufida.T.EAP.Logging;

namespace Lanmeria.TP.EAP.Cloud.BP
{
    /// <summary>
    /// The calls to the cloud service platform (CSP, at the setting CSPUrl): each posts its values
    /// as JSON to CSPUrl/?Action=&lt;call&gt; and gives the platform's answer.
    /// </summary>
    public class CSPInteractBP
    {
        /// <summary>
        /// The cloud user's access token in the organisation of the data source, null when the
        /// platform gives none.
        /// </summary>
        public string GetCloudUserAccessToken(string dataSource, string cloudUserId)
        {
            CSPAccessInfo access = CSPCloudCommon.GetCSPAccessInfoWithCache(dataSource);
            return Post("GetCloudUserAccessToken", dataSource, access == null ? null : access.accessToken,
                new { orgId = access == null ? null : access.orgId, cloudUserId = cloudUserId }).GetStringValue("accessToken");
        }

        /// <summary>
        /// The cloud user's token in the organisation: userName, accessToken, expiredTime and
        /// isAdministrator.
        /// </summary>
        public CSPResponseContent GetCloudUserAccessToken(CloudAppDTO appDto, string cloudUserId)
        {
            return Post("GetCloudUserAccessToken", AppUtility.Current.DataSource, null, new { orgId = appDto.OrgId, cloudUserId = cloudUserId });
        }

        /// <summary>
        /// Registers the organisation (by its name, or its id when it exists) for the account, by
        /// the user of the token.
        /// </summary>
        public CSPResponseContent RegistCloudOrg(string orgName, CloudUserTokenDTO tokenDto, string accountId)
        {
            return Post("RegistCloudOrg", AppUtility.Current.DataSource, tokenDto.cloudAccessToken,
                new { orgName = orgName, cloudUserId = tokenDto.cloudUserId, accountId = accountId });
        }

        public CSPResponseContent GetAdminUserList(int pageIndex)
        {
            return GetAdminUserList(pageIndex, AppUtility.Current.DataSource);
        }

        /// <summary>
        /// The administrators of the data source's organisation, as an array of mappings
        /// (CloudUserId, CloudUserName).
        /// </summary>
        public CSPResponseContent GetAdminUserList(int pageIndex, string dataSource)
        {
            CSPAccessInfo access = CSPCloudCommon.GetCSPAccessInfoWithCache(dataSource);
            return Post("GetAdminUserList", dataSource, access == null ? null : access.accessToken,
                new { orgId = access == null ? null : access.orgId, pageIndex = pageIndex });
        }

        public CSPResponseContent GetPreProductCode(string dataSource, string appKey, string appSecret, string cloudUserId)
        {
            return Post("GetPreProductCode", dataSource, null, new { appKey = appKey, appSecret = appSecret, cloudUserId = cloudUserId });
        }

        public CSPResponseContent SetOrgManager(CloudAppDTO appDto, string cloudUserId)
        {
            return Post("SetOrgManager", AppUtility.Current.DataSource, null, new { orgId = appDto.OrgId, cloudUserId = cloudUserId });
        }

        public CSPResponseContent CancelOrgManager(CloudAppDTO appDto, string cloudUserId)
        {
            return Post("CancelOrgManager", AppUtility.Current.DataSource, null, new { orgId = appDto.OrgId, cloudUserId = cloudUserId });
        }

        public CSPResponseContent QuitCloudOrg(CloudAppDTO appDto, string cloudUserId)
        {
            return Post("QuitCloudOrg", AppUtility.Current.DataSource, null, new { orgId = appDto.OrgId, cloudUserId = cloudUserId });
        }

        /// <summary>
        /// The organisation's details (a CloudOrgDet) in the app.
        /// </summary>
        public CSPResponseContent GetCloudOrgInfo(string orgId, string appCode, string accessToken)
        {
            return Post("GetCloudOrgInfo", AppUtility.Current.DataSource, accessToken, new { orgId = orgId, appCode = appCode });
        }

        public CSPResponseContent UpdateOrgUniqueCode(CloudAppDTO appDto, string accessToken)
        {
            return Post("UpdateOrgUniqueCode", AppUtility.Current.DataSource, accessToken, new { orgId = appDto.OrgId, orgUniqueCode = appDto.OrgUniqueCode });
        }

        /// <summary>
        /// The organisation's state (a CloudAppStateEnum name), accessToken and expiredTime.
        /// </summary>
        public CSPResponseContent GetCloudAppState(string dataSource)
        {
            return PostForOrg("GetCloudAppState", dataSource);
        }

        public CSPResponseContent GetCloudAppName(string dataSource)
        {
            return PostForOrg("GetCloudAppName", dataSource);
        }

        private CSPResponseContent PostForOrg(string action, string dataSource)
        {
            CSPAccessInfo access = CSPCloudCommon.GetCSPAccessInfoWithCache(dataSource);
            return Post(action, dataSource, access == null ? null : access.accessToken, new { orgId = access == null ? null : access.orgId });
        }

        private CSPResponseContent Post(string action, string dataSource, string accessToken, object request)
        {
            PostContent content = new PostContent(CSPConstant.CSPUrl + "/?Action=" + action, new SVRContent("Gateway", dataSource, accessToken));
            content.timeOut = CSPConstant.CSPTimeOut;
            content.requestContent = request;
            return HttpPost.PostToCSP(content);
        }
    }
}
