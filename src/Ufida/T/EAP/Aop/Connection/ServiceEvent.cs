namespace Ufida.T.EAP.Aop.Connection
{
    /// <summary>
    /// A broadcast raised in a call's context, with the session condition it is sent under.
    /// </summary>
    public class ServiceEvent
    {
        public string Message { get; set; }

        public string Indentify { get; set; }

        public object info;

        /// <summary>
        /// The context that raised the event.
        /// </summary>
        public object occupy;

        public bool IsSendcondition { get; set; }

        public object SessionKey { get; set; }

        public object Value { get; set; }
    }
}
