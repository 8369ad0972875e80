using System.Collections.Generic;

namespace Ufida.T.EAP.Portal.UIP
{
    /// <summary>
    /// The counts and status of the signed-in user that the desktop shows.
    /// </summary>
    public static class UserService
    {
        public static string GetUserAllCounts(bool refresh) { return PortalServer.Instance.GetUserAllCounts(refresh); }

        public static string GetUserMenuCounts(bool refresh) { return PortalServer.Instance.GetUserMenuCounts(refresh); }

        public static object GetUserTodoMsgInfo(string menuCode) { return PortalServer.Instance.GetUserTodoMsgInfo(menuCode); }

        /// <summary>
        /// The scripts of the user's work plan ("WorkPlan") and execution events ("ExecutionEvent").
        /// </summary>
        public static Dictionary<string, object> GeterLoginStatusInfo() { return PortalServer.Instance.GeterLoginStatusInfo(); }
    }
}
