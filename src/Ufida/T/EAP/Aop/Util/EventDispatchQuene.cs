namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// A broadcast to send: its data and the client links it goes to.
    /// </summary>
    public class EventDispatchQuene
    {
        private readonly object[] links;

        public EventDispatchQuene(byte[] data, object[] links)
        {
            Data = data;
            this.links = links;
        }

        public byte[] Data { get; private set; }

        public object[] getLinks()
        {
            return links;
        }
    }
}
