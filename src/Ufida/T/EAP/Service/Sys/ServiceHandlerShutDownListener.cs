namespace Ufida.T.EAP.Service.Sys
{
    /// <summary>
    /// Told when a client's service handler shuts down.
    /// </summary>
    public interface ServiceHandlerShutDownListener
    {
    }
}
