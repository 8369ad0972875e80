using Lanmeria.TP.EAP.Cloud.BP;

namespace Lanmeria.TP.EAP.Cloud.Common.Util
{
    public static class CollaborationAppUtility
    {
        /// <summary>
        /// The EAP token of a cloud user: its id and access token, encrypted (CloudAppUtility);
        /// null without an access token.
        /// </summary>
        public static string GetEAPToken(string cloudUserId, string cloudAccessToken)
        {
            return string.IsNullOrEmpty(cloudAccessToken) ? null : CloudAppUtility.Encrypto(cloudUserId + ":" + cloudAccessToken);
        }
    }
}
