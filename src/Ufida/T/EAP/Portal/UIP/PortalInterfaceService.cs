using Ufida.T.EAP.IDesktop.IDesktopDTO;
using Ufida.T.EAP.Portal.Interface;

namespace Ufida.T.EAP.Portal.UIP
{
    /// <summary>
    /// What the portal's Web API asks of the portal: the desktop options the user keeps, what
    /// the Portal Ajax class already answers, and the rest from the portal's server.
    /// </summary>
    public static class PortalInterfaceService
    {
        private static IPortalInterface Server
        {
            get { return PortalServer.Instance; }
        }

        /// <summary>
        /// Whether the new desktop is used: the user's own choice, or else what the server sets
        /// for the account.
        /// </summary>
        public static bool IsUseNewDesktop(bool userChoiceOnly = false)
        {
            return new PortalOptions().UserNewDesktopOption == "newDesktop" || (!userChoiceOnly && Server.IsUseNewDesktop());
        }

        public static void SaveDesktopUserOption(bool isUseNewDesktop)
        {
            new Portal().SaveDesktopUserOption(isUseNewDesktop);
        }

        public static string GetFunctionEnable(string strFun)
        {
            return new Portal().GetFunctionEnable(strFun);
        }

        public static string GetGoodsChoiceTips()
        {
            return new Portal().GetGoodsChoiceTips();
        }

        public static object GetTenantOpenedProducts()
        {
            return YKJSyncOrgService.GetTenantOpenedProducts();
        }

        public static string GetCloudAuthCode()
        {
            return LoginUserInfo.AuthCode;
        }

        public static object GetIndicator(int solutionId) { return Server.GetIndicator(solutionId); }
        public static object GetIndicatorInfo(string[] codes, string action) { return Server.GetIndicatorInfo(codes, action); }
        public static object GetIndicatorItems(int groupId) { return Server.GetIndicatorItems(groupId); }
        public static object GetAppTypeEnums() { return Server.GetAppTypeEnums(); }
        public static object GetAppByItemType(string appType, string condition) { return Server.GetAppByItemType(appType, condition); }
        public static object SaveSolutionItem(SolutionItem items) { return Server.SaveSolutionItem(items); }
        public static object SaveDesktopSolution(SolutionItem items) { return Server.SaveDesktopSolution(items); }
        public static object RecoverDefault(int solutionId) { return Server.RecoverDefault(solutionId); }
        public static object GetUserGroupSolution(int groupId) { return Server.GetUserGroupSolution(groupId); }
        public static object GetUserGroupSolutionIndicator(int solutionId, int groupId) { return Server.GetUserGroupSolutionIndicator(solutionId, groupId); }
        public static object SaveUserGroupSolution(SolutionItem items) { return Server.SaveUserGroupSolution(items); }
        public static object GetOfenUseFunc() { return Server.GetOfenUseFunc(); }
        public static int DeleteOfenUseFunc(string code) { return Server.DeleteOfenUseFunc(code); }
        public static object SaveOftenUsingSet(string[] codes) { return Server.SaveOftenUsingSet(codes); }
        public static object GetMenuList() { return Server.GetMenuList(); }
        public static string GetFlowChartString(string code) { return Server.GetFlowChartString(code); }
        public static object GetFlowChart(string code) { return Server.GetFlowChart(code); }
        public static object GetApproveList() { return Server.GetApproveList(); }
        public static object GetAdvertiseData() { return Server.GetAdvertiseData(); }
        public static object GetInfoAlertData() { return Server.GetInfoAlertData(); }
        public static object GetVersionNoticeInfo() { return Server.GetVersionNoticeInfo(); }
        public static object SetNotShowAlertInfo(string displayModleType, int alertId, string url, string msg) { return Server.SetNotShowAlertInfo(displayModleType, alertId, url, msg); }
        public static object GetHomepageAlert(string code, string displayMode) { return Server.GetHomepageAlert(code, displayMode); }
        public static object SetAlertInfoUserOperation(string displayMode, int alertId, string uri, string msg, string code, int operation) { return Server.SetAlertInfoUserOperation(displayMode, alertId, uri, msg, code, operation); }
        public static bool CheckIsDec() { return Server.CheckIsDec(); }
        public static bool IsEnableMB() { return Server.IsEnableMB(); }
        public static string GetUrlForEnableMB() { return Server.GetUrlForEnableMB(); }
        public static string GetJumpUrl(string url) { return Server.GetJumpUrl(url); }
        public static string GetLinkUrl(string path) { return Server.GetLinkUrl(path); }
        public static object OpenMTDataConfig() { return Server.OpenMTDataConfig(); }
        public static object CheckLinkStatus() { return Server.CheckLinkStatus(); }
        public static object GetMTMenuList() { return Server.GetMTMenuList(); }
        public static object GetMTStepList() { return Server.GetMTStepList(); }
    }
}
