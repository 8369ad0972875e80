namespace Ufida.T.EAP.Interface
{
    /// <summary>
    /// A business service as the service factory hands it out, before it is taken as its own
    /// interface.
    /// </summary>
    public interface IService
    {
    }
}
