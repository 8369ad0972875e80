namespace Ufida.T.EAP.MessageCenter.Interface
{
    /// <summary>
    /// The message bus: publishes the events of the archives changed in the request once their
    /// changes are committed.
    /// </summary>
    public interface IEventBusService
    {
        void PublishCommittedEvent();
    }
}
