namespace Ufida.T.EAP.Service
{
    /// <summary>
    /// Told of the events of client connections (close, really close).
    /// </summary>
    public interface MessageHolder
    {
        void onEvent(string cuid, string ip, string eventName, string message);
    }
}
