namespace Lanmeria.TP.EAP.Cloud.Common
{
    /// <summary>
    /// The access of a data source to its cloud organisation: the organisation and its token.
    /// </summary>
    public class CSPAccessInfo
    {
        public string orgId;
        public string accessToken;
    }
}
