namespace Ufida.T.EAP.Service
{
    /// <summary>
    /// Hands connection events to the message holder registered for them, if any.
    /// </summary>
    public sealed class MessageRedirector
    {
        private static readonly MessageRedirector instance = new MessageRedirector();

        private MessageRedirector()
        {
        }

        public static MessageRedirector getInstance()
        {
            return instance;
        }

        public MessageHolder Holder { get; set; }

        public MessageHolder getMessageHolder()
        {
            return Holder;
        }
    }
}
