namespace Ufida.T.EAP.App
{
    /// <summary>
    /// The cloud services the portal keeps an auth code of ("CSP_" + (int)type).
    /// </summary>
    public enum CspType
    {
        AccInvoice,
        Xlanmeria,
        LanmeriaPay,
        B2BMall,
    }
}
