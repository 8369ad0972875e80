namespace Ufida.T.EAP.Portal.UIP
{
    public static class MsgBasePortal
    {
        /// <summary>
        /// The number of the signed-in user's unread messages, as text.
        /// </summary>
        public static string GetMsgUnReadCount()
        {
            return PortalServer.Instance.GetMsgUnReadCount().ToString();
        }
    }
}
