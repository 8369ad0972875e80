using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.TUFO.FormReport
{
    /// <summary>
    /// 报表会话: the values the report pages keep in the user's session between their calls.
    /// </summary>
    public class TUFOSession
    {
        private readonly ISession session;

        public TUFOSession(ISession session)
        {
            this.session = session;
        }

        public object this[string key]
        {
            get { return session[key]; }
            set { session[key] = value; }
        }

        public void Remove(string key)
        {
            session.Remove(key);
        }
    }
}
