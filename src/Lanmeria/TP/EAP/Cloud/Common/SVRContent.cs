namespace Lanmeria.TP.EAP.Cloud.Common
{
    /// <summary>
    /// Who calls a cloud service: the calling service type, the data source (account) and the
    /// access token. HttpPost sends them as the headers ServiceType, DataSource and AccessToken.
    /// </summary>
    public class SVRContent
    {
        public string serviceType;
        public string dataSource;
        public string accessToken;

        public SVRContent(string serviceType, string dataSource, string accessToken)
        {
            this.serviceType = serviceType;
            this.dataSource = dataSource;
            this.accessToken = accessToken;
        }
    }
}
