using AjaxPro;
using Ufida.T.EAP.Aop;
using Ufida.T.SM.PagePreCondition.Interface;

namespace Ufida.T.UIP.Util
{
    /// <summary>
    /// 页面前置条件: the checks (IPagePreConditionService) run before a page is opened in a tab.
    /// </summary>
    public class PagePreConditionManager
    {
        /// <summary>
        /// The script of onbeforcreatetab, which runs before a page opens another in a new tab: the
        /// page's checks run on the server, and a failed one shows its message and stops the tab.
        /// </summary>
        public const string OnbeforcreatetabTemplate = "function onbeforcreatetab(url,code){var res=Ufida.T.UIP.Util.PagePreConditionManager.Validate(url,code);if(res.error){alert(res.error.Message);return false;}return true;}";

        /// <summary>
        /// 页面的基础校验: a failed check throws, and AjaxPro hands its message to the client.
        /// </summary>
        [AjaxMethod]
        public void Validate(string url, string code)
        {
            (ServiceFactory.getService() as IPagePreConditionService).Validate(url, code, new string[0]);
        }
    }
}
