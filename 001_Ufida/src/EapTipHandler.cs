/*
 * Injects localized resource scripts into ASP.NET pages from an HTTP module. Init hooks the
 * handler onto AcquireRequestState. That event runs after the request has been mapped to its
 * handler, so the handler can check whether it is a Page. For each page, the handler skips four
 * BAPView views, then registers the Common resource script and tp.js.ashx. It then matches the
 * app-relative path against a prefix table and adds a module resource script for each matching
 * entry. Every resource URL carries the current thread culture name and the TS value. A Page.Items
 * flag per script key keeps each script from being added twice in one request.
 */
using System;
using System.Web;
using Ufida.T.EAP.Aop.Client;
using Ufida.T.EAP.Login;
using System.Collections.Generic;
using System.Collections;
using System.Web.UI;
using AjaxPro;
using System.Web.Configuration;

public class EapTipHandler : IHttpModule
{
	public EapTipHandler()
	{
	}



    #region IHttpModule Members

    public void Dispose()
    {

    }

    /// <summary>
    /// Calls ClientConstants.GetTS() on every read, with no caching here. Its value becomes the t
    /// query parameter of each resource script URL.
    /// </summary>
    public static string TS
    {
        get
        {
            return ClientConstants.GetTS();
        }
    }

    /// <summary>
    /// Only subscribes the handler; all work happens per request in the event handler.
    /// </summary>
    public void Init(HttpApplication httpApp)
    {
        httpApp.AcquireRequestState += new EventHandler(httpApp_PreRequestHandlerExecute);
    }

    /// <summary>
    /// Handlers that are not Page instances, such as .ashx requests, pass through untouched.
    /// </summary>
    private void httpApp_PreRequestHandlerExecute(object sender, EventArgs e)
    {
        HttpApplication app = (HttpApplication)sender;
        HttpContext context = app.Context;
        IHttpHandler handler = app.Context.Handler;

        if (handler != null && handler is System.Web.UI.Page)
        {
            Page currentPage = (Page)handler;

            // Lowercased so the skip checks and the prefix matching below ignore case. The value
            // is app-relative, e.g. "~/sm/backupplan/smlist.aspx".
            string requestPageName = context.Request.AppRelativeCurrentExecutionFilePath.ToLower();
            // The culture name, e.g. "zh-CN", selects the file, giving
            // "~/js/ResourceJs/Common.zh-CN.js?t=..." for the common script.
            var langCounry = System.Threading.Thread.CurrentThread.CurrentCulture.Name;

            // These four views are skipped entirely and get neither the common script nor any
            // module script. Contains matches the fragment anywhere in the path, not only as a
            // prefix.
            if (requestPageName.Contains("BAPView/Voucher.aspx".ToLower()))
                return;

            if (requestPageName.Contains("BAPView/ReportWithSimpleSearch.aspx".ToLower()))
                return;

            if (requestPageName.Contains("BAPView/ReportSearchBasic.aspx".ToLower()))
                return;

            if (requestPageName.Contains("BAPView/ReportBasic.aspx".ToLower()))
                return;

            // Maps an app-relative path prefix to a resource module name, and is rebuilt on every
            // page request. SortedList.Add throws on a repeated key, so a duplicate key here would
            // make every page request fail.
            SortedList<string, string> lstPageToJs = new SortedList<string, string>();
                // The registration key and the Items flag are both checked before the Common
                // script and tp.js.ashx are emitted.
                if (currentPage.ClientScript.IsClientScriptIncludeRegistered(GetType(), "TjsResource_Common") == false)
                {
                    if (currentPage.Items["TjsResource_" + "Common"] == null)
                    {
                        string path = currentPage.ResolveUrl("~/js/ResourceJs/Common." + langCounry + ".js?t=" + TS);
                        // addScriptTags is false because the block string already contains its own
                        // script element.
                        currentPage.ClientScript.RegisterClientScriptBlock(GetType(), "TjsResource_Common", "<script src='" + path + "' type='text/javascript'></script>", false);

                        //继承tp.js
                        currentPage.ClientScript.RegisterClientScriptBlock(this.GetType(), "TjsResource_jquery", "<script src='" + currentPage.ResolveUrl("~/js/tp.js.ashx") + "' type='text/javascript'></script>", false);
                        // Page.Items lives only for this request, so the flag does not carry over
                        // to the next request.
                        currentPage.Items["TjsResource_Common"] = "1";
                    }
                }

                lstPageToJs.Add("SM/SetupAccount", "Account");
                lstPageToJs.Add("SM/BackupPlan", "Account");
                lstPageToJs.Add("SM/MessageCenter", "MessageCenter");
                lstPageToJs.Add("SM/Privilege", "Privilege");
                lstPageToJs.Add("SM/SystemManage", "SysManage");
                lstPageToJs.Add("SM/DTS", "Account");
                lstPageToJs.Add("SM/BackUpRestore", "Account");
                lstPageToJs.Add("SM/PeriodCarryForward", "SysManage");
                lstPageToJs.Add("SM/BackupPlan/SMList.aspx", "Account");
                lstPageToJs.Add("BAPView/BaseInfoList.aspx", "Account");

                lstPageToJs.Add("CommonPage/printservices", "Voucher");
                lstPageToJs.Add("CommonPage/CardDesigner", "Voucher");
                lstPageToJs.Add("CommonPage/RefPage.aspx", "CommonComponent");
                lstPageToJs.Add("CommonPage/ColumnSet.aspx", "CommonComponent");
                lstPageToJs.Add("CommonPage/DropDownGridColumnSet.aspx", "CommonComponent");
                lstPageToJs.Add("CommonComponent", "CommonComponent");
                lstPageToJs.Add("CommonPage/OftenUsingFunc", "SysManage");
                lstPageToJs.Add("CommonPage/Portal", "SysManage");
                lstPageToJs.Add("CommonPage/Init", "SysManage");
                lstPageToJs.Add("CommonPage/SearchFilter", "Report");
                lstPageToJs.Add("CommonPage/Report", "Report");

                lstPageToJs.Add("Default.aspx", "SysManage");
                lstPageToJs.Add("First.aspx", "SysManage");
                lstPageToJs.Add("SystemSetting.aspx", "SysManage");
                lstPageToJs.Add("Main.aspx", "SysManage");

                lstPageToJs.Add("Login.aspx", "Login");
                lstPageToJs.Add("ChangePassword.aspx", "Login");

                lstPageToJs.Add("Error.aspx", "SysManage");
                lstPageToJs.Add("Portal", "SysManage");
                lstPageToJs.Add("UFControls", "SysManage");
                lstPageToJs.Add("BAPView/ReportTableColSetting.aspx", "Report");

                lstPageToJs.Add("TUFO", "FormReport");

                lstPageToJs.Add("Tool", "Account");
            // SortedList enumerates keys in sorted order, and every matching prefix is applied, so
            // one path can match several entries. Example: "~/sm/backupplan/smlist.aspx" matches
            // both "SM/BackupPlan" and "SM/BackupPlan/SMList.aspx". The first registers
            // Account.<culture>.js, and the second, also mapped to Account, is skipped by the flag
            // check.
            foreach (string item in lstPageToJs.Keys)
            {
                // Matches "~/" plus the lowercased key as a prefix. So "Portal" matches
                // "~/portal/...", but "~/commonpage/portal" is matched by "CommonPage/Portal"
                // instead.
                if (requestPageName.StartsWith("~/" + item.ToLower()))
                {
                    string currentModule = lstPageToJs[item];

                    // Skips a module whose script was already added earlier in this loop under the
                    // same key.
                    if (currentPage.ClientScript.IsClientScriptIncludeRegistered(this.GetType(), "TjsResource_" + currentModule) == false
                        && currentPage.Items["TjsResource_" + currentModule] == null)
                    {
                        string path = currentPage.ResolveUrl("~/js/ResourceJs/" + currentModule + "." + langCounry + ".js?t=" + TS);
                        currentPage.ClientScript.RegisterClientScriptBlock(this.GetType(), "TjsResource_" + currentModule, "<script src='" + path + "' type='text/javascript'></script>", false);
                        currentPage.Items["TjsResource_" + currentModule] = "1";
                    }
                }
            }            
        }
    }
    
    /// <summary>
    /// Opens the root web.config on each call and reads the culture from system.web/globalization.
    /// Concatenating with string.Empty turns a null culture into "", so both null and empty fall
    /// back to "zh-CN".
    /// </summary>
    protected string getProductLanguage()
    {
        System.Configuration.Configuration cfgCurrent = WebConfigurationManager.OpenWebConfiguration("~/web.config");
        System.Web.Configuration.SystemWebSectionGroup sysWebGroup = (System.Web.Configuration.SystemWebSectionGroup)cfgCurrent.GetSectionGroup("system.web");
        System.Web.Configuration.GlobalizationSection gZone = sysWebGroup.Globalization;
        if ((gZone.Culture + string.Empty) != string.Empty)
        {
            return gZone.Culture;
        }
        return "zh-CN";
    }

    #endregion
}
