using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.TUFO.FormReport
{
    /// <summary>
    /// 报表会话管理
    /// </summary>
    public static class TUFOSessionManager
    {
        /// <summary>
        /// The report values of the user's session.
        /// </summary>
        public static TUFOSession GetSession(ISession session)
        {
            return new TUFOSession(session);
        }
    }
}
