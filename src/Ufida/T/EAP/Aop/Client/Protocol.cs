namespace Ufida.T.EAP.Aop.Client
{
    /// <summary>
    /// How a proxy reaches the services: in-process, over a pipe, over TCP, or over HTTP.
    /// </summary>
    public enum Protocol
    {
        LocalCall,
        Pipe,
        Tcp,
        Http
    }
}
