namespace Ufida.T.EAP.App
{
    /// <summary>
    /// The licence mode of the account (AppSys.Mode); the portal compares modes by order.
    /// </summary>
    public enum LicenseMode : byte
    {
        Free,
        ToB,
        ExpireUse,
    }
}
