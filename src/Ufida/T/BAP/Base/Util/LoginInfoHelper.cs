using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.BAP.Base.Util
{
    /// <summary>
    /// The signed-in user of the current request.
    /// </summary>
    public static class LoginInfoHelper
    {
        /// <summary>
        /// The id of the signed-in user.
        /// </summary>
        public static string GetUserID()
        {
            return TPContext.Current.User.UserID;
        }
    }
}
