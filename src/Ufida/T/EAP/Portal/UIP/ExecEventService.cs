namespace Ufida.T.EAP.Portal.UIP
{
    public static class ExecEventService
    {
        /// <summary>
        /// Whether the message warnings (execution events) are on.
        /// </summary>
        public static bool IsOpenExecEvent() { return PortalServer.Instance.IsOpenExecEvent(); }
    }
}
