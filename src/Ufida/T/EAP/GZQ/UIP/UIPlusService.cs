namespace Ufida.T.EAP.GZQ.UIP
{
    /// <summary>
    /// The service of the UI plus (iuap) portal application, whose Ajax methods the portal calls
    /// there (WebHelper.InvokeWAS).
    /// </summary>
    public class UIPlusService
    {
    }
}
