namespace Ufida.T.EAP.Portal.UIP
{
    /// <summary>
    /// The projects a QR code signs in to.
    /// </summary>
    public enum ProjectType
    {
        TLY,
    }
}
