namespace Lanmeria.TP.EAP.Cloud.Common
{
    /// <summary>
    /// The region and keys of the cloud app's cached values.
    /// </summary>
    public static class CloudCacheRegion
    {
        public const string CloudApp_RegionName = "CloudApp";

        public const string cloudAppDto_prefix = "CloudAppDTO";
    }
}
