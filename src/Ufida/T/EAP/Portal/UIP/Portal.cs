using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Web;
using System.Web.Http.Controllers;
using System.Xml;
using Lanmeria.TP.EAP.Cloud.DTO;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Aop.Server;
using Ufida.T.EAP.App;
using Ufida.T.EAP.GZQ.UIP;
using Ufida.T.EAP.IDesktop.IDesktopDTO;
using Ufida.T.EAP.Portal.Interface;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.EAP.Utils;
using Ufida.T.SM.Utility;

namespace Ufida.T.EAP.Portal.UIP
{
    /// <summary>
    /// The rest of the portal's Ajax class: the request it serves, the signed-in user's facts the
    /// portal data shows, the menus' table and the calls of plug-ins and of the cloud.
    /// </summary>
    public partial class Portal
    {
        /// <summary>
        /// The address of the TC portal (appSettings TC_URL), ending with a separator.
        /// </summary>
        private string TC_URL
        {
            get { return ConfigurationManager.AppSettings["TC_URL"]; }
        }

        /// <summary>
        /// The T+ version (appSettings TPVersion), such as 16.5.1.
        /// </summary>
        private string TPVersion
        {
            get { return ConfigurationManager.AppSettings["TPVersion"] ?? ""; }
        }

        private IHoldFunctionAuthService FunctionAuthService
        {
            get { return functionAuthService ?? (functionAuthService = BusinessHelper.GetService<IHoldFunctionAuthService>()); }
        }

        /// <summary>
        /// The request being served and its session.
        /// </summary>
        private CallContext Context
        {
            get { return new CallContext(); }
        }

        private object GetPortalSkinAll() { return PortalServer.Instance.GetPortalSkinAll(); }

        private object GetPortalSkin() { return PortalServer.Instance.GetPortalSkin(); }

        private bool NotifyAlive() { return PortalServer.Instance.NotifyAlive(); }

        private string GetUserTitle() { return PortalServer.Instance.GetUserTitle(); }

        private bool IsDemoCard(string cardNumber) { return PortalServer.Instance.IsDemoCard(cardNumber); }

        private List<string> getUpgradedMenus() { return PortalServer.Instance.GetUpgradedMenus() ?? new List<string>(); }

        private string ExcuteSqlCode(string sqlCode) { return PortalServer.Instance.ExcuteSqlCode(sqlCode); }

        private XmlNode CallWebService(string method, object[] args) { return PortalServer.Instance.CallWebService(method, args); }

        private string GetPersonName() { return SysContext.Current.UserCode; }

        private string GetUserCode() { return SysContext.Current.UserCode; }

        private string GetTenantId() { return LoginUserInfo.TenantId; }

        private string GetVersionType() { return Global.VersionType; }

        private string GetDeployType() { return ServerConstants.GetDeploymentType().ToString(); }

        private bool IsOpenWorkGroup() { return AppSys.IsWorkGroupEdition == "1"; }

        private bool IsAdminUser() { return FunctionAuthService.IsAdminUser(); }

        private bool IsOpenLanmeriaPayMall() { return AppSys.Instance.LicInfo.HasFunction("LanmeriaPayMall"); }

        private string Json(object value) { return JsonHelper.ToJson(value); }

        /// <summary>
        /// The clauses shown in the nightly version: none.
        /// </summary>
        private object MockClause() { return new List<Dictionary<string, object>>(); }

        /// <summary>
        /// Whether the licence opens the cloud app of the function, and the page that registers it.
        /// </summary>
        private object GetB2BOpenStatus(string registerUrl, string funCode)
        {
            return new Dictionary<string, object> { { "IsOpen", AppSys.Instance.LicInfo.HasFunction(funCode) }, { "RegisterUrl", registerUrl } };
        }

        /// <summary>
        /// Whether signing in by QR code is on (appSettings QRCodeLogin), and the cloud login address.
        /// </summary>
        private Tuple<bool, string> GetGZQInfo2()
        {
            return Tuple.Create(GZQUtil.GetBoolConfig("QRCodeLogin"), GZQUtil.GetLoginCspUrl(LoginUserInfo.Identify));
        }

        /// <summary>
        /// Whether the partner mall's token opens its menus ("opened").
        /// </summary>
        private bool GetOpenedLinkMenu(Dictionary<string, object> token)
        {
            object opened;
            return token.TryGetValue("opened", out opened) && Convert.ToBoolean(opened);
        }

        /// <summary>
        /// Calls the method of the plug-in interface the arguments name, through the service
        /// registry; Success is false when no interface has that name.
        /// </summary>
        private InvokeExternalPluginEventArgs CallPluginFunc(InvokeExternalPluginEventArgs e)
        {
            Type plugin = AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.GetTypes().FirstOrDefault(t => t.IsInterface && t.Name == e.PluginName))
                .FirstOrDefault(t => t != null);
            MethodInfo method = plugin == null ? null : plugin.GetMethod(e.Method);
            if (method != null)
            {
                e.ReturnObject = method.Invoke(ServiceFactory.getService(plugin), e.PluginArgs);
                e.Success = true;
            }
            return e;
        }

        /// <summary>
        /// The menus of the system as a table (Id, Code, Name, CustomName, Url, SupCode,
        /// ParentCode, IsTop, Index), those on the desktop marked IsTop.
        /// </summary>
        private DataTable GetMenuTable(string systemId)
        {
            List<MenuView> menus;
            List<MenuView> desktopMenus;
            string[] index;
            GetMenuTable(out menus, out desktopMenus, out index);
            DataTable table = new DataTable(systemId);
            foreach (string column in new[] { "Id", "Code", "Name", "CustomName", "Url", "SupCode", "ParentCode" })
            {
                table.Columns.Add(column, typeof(string));
            }
            table.Columns.Add("IsTop", typeof(bool));
            table.Columns.Add("Index", typeof(int));
            foreach (MenuView menu in menus)
            {
                table.Rows.Add(menu.Id, menu.Code, menu.Name, menu.CustomName, menu.Url, menu.SupCode, menu.ParentCode,
                    index.Contains(menu.Code), menu.Index);
            }
            return table;
        }

        /// <summary>
        /// Puts the retail menus the users made under the parent into the new folder.
        /// </summary>
        private void CreateEmptyMenu(MenuView folder, List<MenuView> siblings, string parentId, List<CCMenu> cCMenus, List<Dictionary<string, string>> menuRows)
        {
            folder.SubMenus = new List<MenuView>();
            foreach (CCMenu menu in cCMenus.Where(m => m.parentMenuCode == parentId))
            {
                Dictionary<string, string> row = menuRows.FirstOrDefault(t => PortalUtil.GetValue(t["MenuCode"]) == menu.menuCode);
                folder.SubMenus.Add(new MenuView
                {
                    Id = menu.menuNo,
                    Url = menu.url,
                    Code = menu.code,
                    SrcCode = menu.code,
                    Name = menu.text,
                    SupCode = folder.Id,
                    IsSub = true,
                    IsCustomed = "1",
                    CustomName = PortalUtil.GetValue(row)
                });
            }
        }

        /// <summary>
        /// The request being served (its cookies and, as Web API sees it, its action context) and
        /// the signed-in session.
        /// </summary>
        private class CallContext
        {
            public CallRequest HttpRequest
            {
                get { return new CallRequest(); }
            }

            /// <summary>
            /// The signed-in session's values, where the sign-in keeps the cloud user (PortalUtil reads them too).
            /// </summary>
            public Ufida.T.EAP.DataStruct.Context.ISession Session
            {
                get { return Ufida.T.EAP.DataStruct.Context.TPContext.Current.Session; }
            }
        }

        private class CallRequest
        {
            public HttpCookieCollection Cookies
            {
                get { return HttpContext.Current.Request.Cookies; }
            }

            /// <summary>
            /// The Web API context of the request (its message as Web API keeps it, or one made
            /// from the request's headers).
            /// </summary>
            public HttpActionContext ActionContext
            {
                get
                {
                    HttpRequestMessage message = HttpContext.Current.Items["MS_HttpRequestMessage"] as HttpRequestMessage;
                    if (message == null)
                    {
                        HttpRequest request = HttpContext.Current.Request;
                        message = new HttpRequestMessage(new HttpMethod(request.HttpMethod), request.Url);
                        foreach (string name in request.Headers)
                        {
                            message.Headers.TryAddWithoutValidation(name, request.Headers.GetValues(name));
                        }
                    }
                    return new HttpActionContext { ControllerContext = new HttpControllerContext { Request = message } };
                }
            }
        }
    }
}
