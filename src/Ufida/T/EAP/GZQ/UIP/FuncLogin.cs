using System.Collections.Generic;
using System.Configuration;
using Ufida.T.EAP.App;
using Ufida.T.EAP.Portal.Interface;
using Ufida.T.EAP.Utils;
using Ufida.T.SM.Interface;

namespace Ufida.T.EAP.GZQ.UIP
{
    /// <summary>
    /// The cloud sign-in of the user: the clauses it signed and the address of the phone store.
    /// </summary>
    public class FuncLogin
    {
        /// <summary>
        /// Whether the user signed in through the cloud.
        /// </summary>
        public static bool IsLanmeriaUser
        {
            get { return !string.IsNullOrEmpty(LoginUserInfo.Identify); }
        }

        /// <summary>
        /// The phone store's address (appSettings PhoneStoreUri) for registering or buying, and
        /// where it was opened from.
        /// </summary>
        public static string FunGetPhoneStoreDateUri(bool register, LanmeriaPayOpenFrom from = LanmeriaPayOpenFrom.freeuser_bubble)
        {
            return ConfigurationManager.AppSettings["PhoneStoreUri"] + "?register=" + (register ? "1" : "0") + "&from=" + from;
        }

        /// <summary>
        /// The clauses of the user's cloud order (signflag, havenewversion, …).
        /// </summary>
        public List<Dictionary<string, object>> GetClauseByUserId(string userName)
        {
            return BusinessHelper.GetService<IBCompany>().GetClauseByUserId(userName);
        }
    }
}
