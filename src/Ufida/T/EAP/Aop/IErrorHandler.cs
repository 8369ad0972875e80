namespace Ufida.T.EAP.Aop
{
    /// <summary>
    /// Handles the errors of service calls made through a proxy.
    /// </summary>
    public interface IErrorHandler
    {
    }
}
