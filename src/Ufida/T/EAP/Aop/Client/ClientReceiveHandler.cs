namespace Ufida.T.EAP.Aop.Client
{
    /// <summary>
    /// The rest of ClientReceiveHandler: the events handed to it.
    /// </summary>
    public partial class ClientReceiveHandler
    {
        public void addEvent(object eventInfo)
        {
            events.Add(eventInfo);
        }
    }
}
