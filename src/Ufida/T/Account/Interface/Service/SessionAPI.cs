namespace Ufida.T.Account.Interface.Service
{
    using System.Runtime.Remoting.Messaging;

    /// <summary>
    /// 当前调用的会话号
    /// </summary>
    public static class SessionAPI
    {
        private const string SessionIdKey = "SessionAPI.SessionID";

        public static string GetSessionID()
        {
            return CallContext.LogicalGetData(SessionIdKey) as string;
        }

        public static void SetSessionID(string sessionId)
        {
            CallContext.LogicalSetData(SessionIdKey, sessionId);
        }
    }
}
