/*
 * Posts two actions to the business service: looking up a partner by dog number and binding an
 * organization to a partner. Each method builds the action URL from the configured service base
 * and wraps the current service type, data source and supplied access token in an SVRContent. It
 * then applies the instance's request timeout, attaches an anonymous request body and returns the
 * HttpPost.PostToBizSvc response as received. The class is marked Obsolete, so every use compiles
 * with a warning.
 */
using System;
using Lanmeria.TP.EAP.Cloud.DTO;
using Lanmeria.TP.EAP.Cloud.BE;
using Ufida.T.SM.Interface;
using Lanmeria.TP.EAP.Cloud.Common;
using Ufida.T.EAP.NetJoin.Utility;
using Ufida.T.EAP.Logging;
using Ufida.T.SM.Login.DTO;
using Ufida.T.SM.PublishService.Interface;
using Lanmeria.TP.EAP.Cloud.Common.Util;



namespace Lanmeria.TP.EAP.Cloud.BP
{
    [Obsolete("废弃，不允许使用了")]
    public class BizSvcInteractBP
    {
        ILog logBP = LoggingHelper.GetLog<BizSvcInteractBP>();
        /// <summary>
        /// Read once when the instance is created, so a changed timeout setting reaches only
        /// instances created afterwards.
        /// </summary>
        private int _requestTimeOut = CSPCloudCommon.BizSvcRequestTimeOut();

        /// <summary>
        /// The dog number is the only field in the body. Because the access token travels in the
        /// SVRContent, the caller must already hold a valid token.
        /// </summary>
        public CSPResponseContent GetPartnerBySn(String accessToken,String dogNum){
            string dataSource = AppUtility.Current.DataSource;
            string url = CSPCloudCommon.BizSvrCloudUrl + "/?Action=GetPartnerBySn";
            SVRContent content = new SVRContent(SMAppContext.Current.ServiceType, dataSource,accessToken);

            PostContent postData = new PostContent(url, content);
            postData.timeOut = _requestTimeOut;
            var requestContent = new
            {
                dogNum = dogNum

            };
            postData.requestContent = requestContent;
            return HttpPost.PostToBizSvc(postData);
        }
        /// <summary>
        /// Sends the partner code and organization id in one body. UpLoadPartnerInfo supplies a
        /// token it builds from the partner's app key and secret.
        /// </summary>
        public CSPResponseContent BindOrganizationPartnerAppRelation(string accessToken,string orgId, string partnerCode){
            string dataSource = AppUtility.Current.DataSource;
            string url = CSPCloudCommon.BizSvrCloudUrl + "/?Action=BindOrganizationPartnerAppRelation";
            SVRContent content = new SVRContent(SMAppContext.Current.ServiceType, dataSource,accessToken);
            PostContent postData = new PostContent(url, content);
            postData.timeOut = _requestTimeOut;
            var requestContent = new
            {
                partnerCode=partnerCode,
                AccessOrgId=orgId
            };
            postData.requestContent = requestContent;
            return HttpPost.PostToBizSvc(postData);
        }
    } 
}
