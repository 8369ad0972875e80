namespace Lanmeria.TP.EAP.Cloud.DTO
{
    /// <summary>
    /// The cloud application a user is mapped to; the member name is the code of its item in the
    /// system enumeration "CloudAppEnum".
    /// </summary>
    public enum CloudAppEnum
    {
        iuapApp,

        BaiduMarketApp
    }
}
