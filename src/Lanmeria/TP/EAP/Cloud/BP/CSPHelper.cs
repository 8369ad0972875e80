using Ufida.T.Framework.Crypt;

namespace Lanmeria.TP.EAP.Cloud.BP
{
    /// <summary>
    /// Questions to the core service about the partners of a cloud organisation.
    /// </summary>
    public static class CSPHelper
    {
        /// <summary>
        /// The partner code of the organisation whose administrator token is given, empty when the
        /// core service gives none.
        /// </summary>
        public static string GetParentPartnerCode(string adminAccessToken)
        {
            CSPRequestContent requestContent = new CSPRequestContent("获取父合作伙伴码");
            requestContent.UrlDataDic.Add("accessToken", adminAccessToken);
            requestContent.RelativeUrl = PublicConst.GetServerUri().UriPortal + "/Rest/Service/v1/Privilege/GetPartnerCode";
            requestContent.RequestType = HttpRequestTypeEnum.Get;
            CSPResponseContent response = Utility.GetResponseContent(new CSPRequest(requestContent).Execute());
            return response.IsSuccess && response.HbResult["PartnerCode"] != null ? response.HbResult["PartnerCode"].ToString() : string.Empty;
        }
    }
}
