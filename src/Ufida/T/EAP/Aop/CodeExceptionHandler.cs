namespace Ufida.T.EAP.Aop
{
    /// <summary>
    /// The default error handler: errors reach the caller as they are thrown.
    /// </summary>
    public class CodeExceptionHandler : IErrorHandler
    {
    }
}
