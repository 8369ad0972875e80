namespace Lanmeria.TP.EAP.Cloud.Common
{
    /// <summary>
    /// The key and secret the product's app shows the cloud platform.
    /// </summary>
    public class CSPAppVerification
    {
        public string appKey;
        public string appSecret;
    }
}
