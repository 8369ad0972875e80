namespace Ufida.T.EAP.Aop.Client
{
    /// <summary>
    /// A worker that carries calls to the server over a named pipe; PipeConnPool keeps them.
    /// </summary>
    public class PipeCallServiceWorker
    {
    }
}
