namespace Ufida.T.EAP.App
{
    /// <summary>
    /// Where the payment store was opened from.
    /// </summary>
    public enum LanmeriaPayOpenFrom
    {
        freeuser_bubble,
        maintance_code,
    }
}
