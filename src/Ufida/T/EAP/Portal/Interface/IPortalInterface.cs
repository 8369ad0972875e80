using System.Collections.Generic;
using System.Xml;
using Lanmeria.TP.EAP.Cloud.DTO;
using Ufida.T.EAP.IDesktop.IDesktopDTO;
using Ufida.T.EAP.Portal.UIP;

namespace Ufida.T.EAP.Portal.Interface
{
    /// <summary>
    /// The portal's server: the desktop's solutions, indicators, apps, to-dos, messages, menus,
    /// notices and the account's organisation that the portal pages show.
    /// </summary>
    public interface IPortalInterface
    {
        #region desktop solutions and indicators

        bool IsUseNewDesktop();

        object GetIndicator(int solutionId);

        object GetIndicatorInfo(string[] codes, string action);

        object GetIndicatorItems(int groupId);

        object GetAppTypeEnums();

        object GetAppByItemType(string appType, string condition);

        object SaveSolutionItem(SolutionItem items);

        object SaveDesktopSolution(SolutionItem items);

        object RecoverDefault(int solutionId);

        object GetUserGroupSolution(int groupId);

        object GetUserGroupSolutionIndicator(int solutionId, int groupId);

        object SaveUserGroupSolution(SolutionItem items);

        object DeleteMyDesktopItem(int solutionItemId);

        #endregion

        #region often used functions, menus and flow charts

        object GetOfenUseFunc();

        int DeleteOfenUseFunc(string code);

        object SaveOftenUsingSet(string[] codes);

        object GetMenuList();

        string GetFlowChartString(string code);

        object GetFlowChart(string code);

        List<CCMenu> GetRootMenus();

        List<CCMenu> GetUserCCMenus();

        List<PortalPageBean> GetPortalPageBeans();

        List<Dictionary<string, object>> GetAllWizard();

        #endregion

        #region to-dos, messages and notices

        List<TodoJson> GetAllTodo(string code);

        List<TodoJson> GetMessageTodo();

        List<TodoJson> GetNewDesktopTaskAndAdt();

        int GetMsgUnReadCount();

        object GetTaskList();

        object GetNoticeList();

        object GetApproveList();

        string GetUserAllCounts(bool refresh);

        string GetUserMenuCounts(bool refresh);

        object GetUserTodoMsgInfo(string menuCode);

        Dictionary<string, object> GeterLoginStatusInfo();

        bool IsOpenExecEvent();

        object GetWorkPlanForm(string name);

        List<ChatDevice> GetVideoDevice();

        bool HasVerify();

        object GetAdvertiseData();

        object GetInfoAlertData();

        object GetVersionNoticeInfo();

        object SetNotShowAlertInfo(string displayModleType, int alertId, string url, string msg);

        object GetHomepageAlert(string code, string displayMode);

        object SetAlertInfoUserOperation(string displayMode, int alertId, string uri, string msg, string code, int operation);

        #endregion

        #region account, apps and links

        Dictionary<string, object> GetAccountOrganization();

        string JWGetAccInfo(string infoName);

        bool IsCloudUsingOrg(string orgId);

        bool CheckIsDec();

        bool IsEnableMB();

        string GetUrlForEnableMB();

        string CheckBarCodeManageIsOpen();

        int GetUnSetDefaultBarcodeCount();

        bool CheckIsAppOpenOnOpenPlatform(string appTitle);

        bool CheckIsMultiMarketingDemo(string appName);

        string GetJumpUrl(string url);

        string GetLinkUrl(string path);

        object OpenMTDataConfig();

        object CheckLinkStatus();

        object GetMTMenuList();

        object GetMTStepList();

        void SaveGzqbyUserContext(string userId);

        #endregion

        #region the portal page

        object GetPortalSkinAll();

        object GetPortalSkin();

        /// <summary>
        /// Whether the thread of the asynchronous notices runs.
        /// </summary>
        bool NotifyAlive();

        string GetUserTitle();

        bool IsDemoCard(string cardNumber);

        /// <summary>
        /// The codes of the menus whose upgrade is not handled yet.
        /// </summary>
        List<string> GetUpgradedMenus();

        /// <summary>
        /// Runs the account's query of the code; its result as text.
        /// </summary>
        string ExcuteSqlCode(string sqlCode);

        /// <summary>
        /// Calls the method of the cloud's web service.
        /// </summary>
        XmlNode CallWebService(string method, object[] args);

        #endregion
    }
}
