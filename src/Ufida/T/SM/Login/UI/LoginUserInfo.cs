using System;
using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.SM.Login.UI
{
    /// <summary>
    /// The signed-in user as the business pages read it: its code and the organisation it works in.
    /// </summary>
    public class LoginUserInfo
    {
        private readonly UserInfo user;

        public LoginUserInfo(UserInfo user)
        {
            this.user = user;
        }

        /// <summary>
        /// The user's code (the name it signs in with).
        /// </summary>
        public string UserCode
        {
            get { return user.UserName; }
        }

        /// <summary>
        /// The organisation of the session; Guid.Empty when the session names none.
        /// </summary>
        public Guid OrgID
        {
            get
            {
                Guid org;
                return Guid.TryParse(user.OrgId, out org) ? org : Guid.Empty;
            }
        }
    }
}
