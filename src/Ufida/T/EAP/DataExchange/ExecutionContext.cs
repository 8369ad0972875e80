using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.EAP.DataExchange
{
    /// <summary>
    /// The context a data exchange runs in.
    /// </summary>
    public static class ExecutionContext
    {
        /// <summary>
        /// The cloud organisation of the signed-in user's account, null outside a session.
        /// </summary>
        public static string GetOid()
        {
            UserInfo user = TPContext.Current.User;
            return user == null ? null : user.OrgId;
        }
    }
}
