namespace Ufida.T.EAP.ErrorInfo
{
    /// <summary>
    /// Hands the errors of remote calls to their handlers.
    /// </summary>
    public class ErrorDispatcher
    {
    }
}
