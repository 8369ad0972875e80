namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// The types of the events on a client's channel to the server.
    /// </summary>
    public sealed class EventConstants
    {
        public const string CALL = "CALL";
        public const string RECEIVE = "RECEIVE";
        public const string EXIT = "EXIT";
        public const string ERROR = "ERROR";
        public const string SENDSUCCESS = "SENDSUCCESS";
        public const string CONNERROR = "CONNERROR";
        public const string CONNSUCCESSFUL = "CONNSUCCESSFUL";
        public const string CHANGECONNECT = "CHANGECONNECT";
        public const string EXITCONNECT = "EXITCONNECT";

        /// <summary>
        /// The message of the error raised when the server refuses a call.
        /// </summary>
        public const string REFUSEMESSAGE = "Server refused the call";

        private EventConstants()
        {
        }
    }
}
