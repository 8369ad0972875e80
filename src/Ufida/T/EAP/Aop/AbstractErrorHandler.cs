namespace Ufida.T.EAP.Aop
{
    /// <summary>
    /// An error handler that carries a message shown without a stack trace.
    /// </summary>
    public abstract class AbstractErrorHandler : IErrorHandler
    {
        public string NoneStacktraceCustomErrorMsg { get; set; }
    }
}
