namespace Ufida.T.EAP.Net
{
    /// <summary>
    /// The HTTP requests to the cloud of the product's system (SynchronizeBase keeps one).
    /// </summary>
    public class THttp
    {
    }
}
