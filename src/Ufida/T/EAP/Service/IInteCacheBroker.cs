namespace Ufida.T.EAP.Service
{
    /// <summary>
    /// Tells a client which of its caches to refresh.
    /// </summary>
    public interface IInteCacheBroker
    {
        bool isEmployCache { get; set; }

        string cachecataoflist { get; }

        string ClassName { get; }
    }
}
