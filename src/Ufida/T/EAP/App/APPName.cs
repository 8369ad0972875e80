namespace Ufida.T.EAP.App
{
    /// <summary>
    /// The names of the cloud apps.
    /// </summary>
    public static class APPName
    {
        public const string FUBAO_PLATFORM = "FuBaoPlatform";
    }
}
