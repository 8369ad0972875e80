namespace Lanmeria.TP.EAP.Cloud.Common
{
    /// <summary>
    /// The codes of the product's apps on the cloud platform.
    /// </summary>
    public static class CloudAppConst
    {
        public const string cspAppCode_EapPub = "EapPub";
    }
}
