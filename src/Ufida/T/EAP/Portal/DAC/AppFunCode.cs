namespace Ufida.T.EAP.Portal.DAC
{
    /// <summary>
    /// The function codes of the cloud apps.
    /// </summary>
    public static class AppFunCode
    {
        public const string B2BORDER = "B2BORDER";
    }
}
