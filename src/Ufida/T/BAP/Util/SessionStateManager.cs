using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.BAP.Util
{
    /// <summary>
    /// Reads the entries of the signed-in session ("UserInfo", "Skin", ...).
    /// </summary>
    public static class SessionStateManager
    {
        /// <summary>
        /// The session's entry under the key; the default of T when it holds no T there.
        /// </summary>
        public static T GetSession<T>(string key)
        {
            object value = TPContext.Current.Session[key];
            return value is T ? (T)value : default(T);
        }
    }
}
