using Ufida.T.EAP.DataStruct.Context;

namespace UFIDA.U9.Base.Session
{
    /// <summary>
    /// The sign-in from the U9 system.
    /// </summary>
    public static class U9UserLogin
    {
        /// <summary>
        /// Whether the session was signed in from U9 (session "IsU9User").
        /// </summary>
        public static bool CheckIsU9()
        {
            ISession session = TPContext.Current.Session;
            return session != null && true.Equals(session["IsU9User"]);
        }
    }
}
