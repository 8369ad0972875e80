namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// The codes of the requests on client connections.
    /// </summary>
    public sealed class EventCode
    {
        public const string CONNECTION = "CONNECTION";

        private EventCode()
        {
        }
    }
}
