namespace Ufida.T.EAP.Aop.Spi
{
    /// <summary>
    /// Handles the persisted calls of a service.
    /// </summary>
    public interface IPersistHandler<T>
    {
    }
}
