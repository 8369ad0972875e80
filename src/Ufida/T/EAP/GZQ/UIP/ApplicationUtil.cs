using Ufida.T.EAP.Portal.Interface;
using Ufida.T.SM.Interface;

namespace Ufida.T.EAP.GZQ.UIP
{
    public static class ApplicationUtil
    {
        /// <summary>
        /// Whether the signed-in user has the administrator role in the account.
        /// </summary>
        public static bool IsEnterpriseAdmin(string account, string role, ISmAccountQueryService service)
        {
            return service.IsUserInRole(account, LoginUserInfo.UserId, role);
        }
    }
}
