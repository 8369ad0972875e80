using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Web;
using Ufida.T.EAP.App;
using Ufida.T.EAP.Core;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.GZQ.UIP;
using Ufida.T.EAP.IDesktop.IDesktopDTO;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.Portal.Interface;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.EAP.Utils;
using Ufida.T.SM.Interface;
using Ufida.T.SM.Utility;

namespace Ufida.T.EAP.Portal.UIP
{
    /// <summary>
    /// The portal's view of the signed-in account: its licence (AppSys), cloud identity
    /// (LoginUserInfo), the site's settings (appSettings) and the helpers of the menus.
    /// </summary>
    public static class PortalUtil
    {
        private static readonly ILog log = LoggingService.GetLogger("T-Portal");

        /// <summary>
        /// The id prefix of the folders made for retail menus.
        /// </summary>
        public const string PREFIX_STRING = "cc";

        /// <summary>
        /// The URL of a menu that is only a folder.
        /// </summary>
        public const string COMMON_URL = "#";

        /// <summary>
        /// The code of the partner mall menu, whose read right opens it.
        /// </summary>
        public const string LinkCode = "P2XB91";

        public const string MenuId_IncomeApply = "IncomeApply";

        public const string FubaoPlatEntry = "FubaoPlatEntry";

        public const string bc_SolutionSystemId = "BC";

        /// <summary>
        /// The menu tag used while no menu table has one.
        /// </summary>
        public const string DefalutMenuRights = "0";

        /// <summary>
        /// The first index of the retail menu folders.
        /// </summary>
        public const int CCIndex = 0;

        /// <summary>
        /// The number of the next retail menu folder.
        /// </summary>
        public static int ITERATOR = 0;

        /// <summary>
        /// The last published version of new functions, as the "new online" service last told.
        /// </summary>
        public static string OnlineNewVersion;

        public static string OnlineMenusResult;

        public static string Version
        {
            get { return AppSys.Instance.Version; }
        }

        public static string Ver
        {
            get { return AppSys.Instance.SubVersion; }
        }

        public static string CSPProductSN
        {
            get { return AppSys.Instance.CSPProductSN; }
        }

        public static string BIGDATA_URL { get { return GetConfigByName("BigDataUrl"); } }
        public static string ECSHostUrl { get { return GetConfigByName("ECSHostUrl"); } }
        public static string GZQCommHost { get { return GetConfigByName("GZQCommHost"); } }
        public static string GZQCommPath { get { return GetConfigByName("GZQCommPath"); } }
        public static string Cloudtenanttypes { get { return GetConfigByName("Cloudtenanttypes"); } }
        public static string NewTry { get { return GetConfigByName("NewTry") ?? "0"; } }
        public static string OnlineNewVersionTime { get { return GetConfigByName("OnlineNewVersionTime"); } }

        /// <summary>
        /// Whether menus are attached the old way (by sort number, without page beans).
        /// </summary>
        public static bool IsUseOld { get { return GetConfigByName("PortalUseOld") == "1"; } }

        public static bool CreateRetailDemo { get { return GetConfigByName("CreateRetailDemo") == "1"; } }

        /// <summary>
        /// The retail shop's menus (the areas and nodes of the retail menu file).
        /// </summary>
        public static string CCRetailMenuStr { get { return ReadSiteFile("Portal/CCRetailMenu.xml"); } }

        public static string CCRetailMenuStr2 { get { return ReadSiteFile("Portal/CCRetailMenu2.xml"); } }

        #region licence

        public static int IsEnterpriceEdition { get { return AppSys.Instance.LicInfo.Edition; } }
        public static int IsStartCTransport { get { return AppSys.Instance.FromApp == "TransportApp" ? 1 : 0; } }
        public static bool EnableCloudMarketing { get { return HasFunction("CloudMarketing"); } }
        public static bool EnableFuBaoPlat { get { return HasFunction("FuBaoPlat"); } }
        public static bool IsOpenXCBX { get { return HasFunction("XCBX"); } }
        public static bool IsRecordAccessWorkGroup { get { return HasFunction("RecordAccessWorkGroup"); } }
        public static string OpenCloudAppState { get { return HasFunction("CloudApp") ? "User" : "NotOpen"; } }
        public static string OpenDuduState { get { return HasFunction("Dudu") ? "Open" : "NotOpen"; } }

        public static bool IsStartB2BRetail() { return AppSys.Instance.FromApp == ProductManagement.APP_FROM_APP_B2BRETAIL; }
        public static bool IsLanmeriaCloudRetail() { return HasFunction("LanmeriaCloudRetail"); }
        public static bool IsLanmeriaBC() { return HasFunction("LanmeriaBC"); }
        public static bool IsLanmeriaNiubii() { return HasFunction("LanmeriaNiubii"); }
        public static bool IsOpenB2CorBC() { return HasFunction("B2CorBC"); }
        public static bool IsStartCCApp() { return IsStartB2BRetail() && IsLanmeriaCloudRetail(); }

        /// <summary>
        /// Whether the account joined the retail shop of the type ("B" or "C").
        /// </summary>
        public static bool joinCcType(string type) { return HasFunction("CC" + type); }

        /// <summary>
        /// Whether the licence opens the solution system.
        /// </summary>
        public static bool IRB(string systemId) { return HasFunction(systemId); }

        public static bool IsValidAuthCode() { return !string.IsNullOrEmpty(AppSys.Instance.AuthCode); }

        private static bool HasFunction(string function)
        {
            return AppSys.Instance.LicInfo.HasFunction(function);
        }

        #endregion

        #region the signed-in account

        public static string GetLoginUser() { return LoginUserInfo.UserId; }
        public static string GetLoginAccount() { return LoginUserInfo.Account; }
        public static string GetLoginOrg() { return LoginUserInfo.TenantId; }
        public static string GetCTenantID() { return LoginUserInfo.TenantId; }
        public static string GetProductSN() { return LoginUserInfo.ProductSN; }
        public static string GetCspUserIdentify() { return LoginUserInfo.Identify; }
        public static string GetCardNumber() { return AppSys.Instance.RegisterNumber; }
        public static string getVersionType() { return Global.VersionType.ToString(); }

        public static bool IsAdminUser
        {
            get { return BusinessHelper.GetService<IHoldFunctionAuthService>().IsAdminUser(); }
        }

        public static DateTime? CloudValidateExpireDate
        {
            get { return LoginUserInfo.CloudValidateExpireDate; }
        }

        /// <summary>
        /// The day the account is forbidden: ForbidDays after the cloud expiry.
        /// </summary>
        public static DateTime? CloudValidateForbidDate
        {
            get { return CloudValidateExpireDate == null ? null : CloudValidateExpireDate.Value.AddDays(AppSys.Instance.ForbidDays); }
        }

        /// <summary>
        /// The cloud user the session signed in as.
        /// </summary>
        public static CSPUserInfo CSPAccountUser
        {
            get { return Session("CSPUserInfo") as CSPUserInfo; }
        }

        public static LoginTenant GetLoginTenant()
        {
            return Session("LoginTenant") as LoginTenant;
        }

        public static string GetCurrentMobile(string userId)
        {
            return new UserOption().GetUserOptionInfo(userId, "Mobile");
        }

        /// <summary>
        /// The cloud login URL of the identity, kept in the session.
        /// </summary>
        public static string GetCspUserLoginUrl2(string identify)
        {
            string url = GZQUtil.GetLoginCspUrl(identify);
            if (HttpContext.Current != null && HttpContext.Current.Session != null)
            {
                HttpContext.Current.Session["CSPLoginUrl"] = url;
            }
            return url;
        }

        /// <summary>
        /// The account's value of the key, as key to value; null when it has none.
        /// </summary>
        public static Dictionary<string, string> GetGuestInfo(string key)
        {
            string value = new UserOption().GetUserOptionInfo(GetLoginAccount(), key);
            return value == null ? null : new Dictionary<string, string> { { key, value } };
        }

        public static void SetGuestInfo(string key, string value)
        {
            new UserOption().SetUserOptionInfo(GetLoginAccount(), key, value);
        }

        /// <summary>
        /// The account's business rights: one row a function (column fun_seccode).
        /// </summary>
        public static DataTable GetBusinessRight()
        {
            DataTable table = BusinessHelper.GetService<IPowerMenuRight>().GetBusinessRight() ?? new DataTable();
            if (!table.Columns.Contains("fun_seccode"))
            {
                table.Columns.Add("fun_seccode", typeof(string));
            }
            return table;
        }

        #endregion

        #region settings

        public static string GetConfigByName(string name)
        {
            return ConfigurationManager.AppSettings[name];
        }

        public static string GetB2BHostUrl() { return GetConfigByName("B2BHostUrl"); }
        public static string GetDspUrl() { return GetConfigByName("DspUrl"); }
        public static string GetCloudSyncRunEvn() { return GetConfigByName("CloudSyncRunEvn"); }
        public static string GetSystemSolution() { return GetConfigByName("SystemSolution"); }
        public static bool GetShowDataMigration() { return GetConfigByName("ShowDataMigration") == "1"; }

        /// <summary>
        /// The default of a user's tip setting (appSettings, "1" shows it).
        /// </summary>
        public static bool IR(string key) { return GetConfigByName(key) == "1"; }

        /// <summary>
        /// The FuBao platform's host, key, gateway path and payment gateway path.
        /// </summary>
        public static Tuple<string, string, string, string> getFbCommonArguments()
        {
            return Tuple.Create(GetConfigByName("FuBaoHost"), AppSys.FuBaoPlatKey, GetConfigByName("FuBaoGatewayPath"), GetConfigByName("FuBaoPayGatewayPath"));
        }

        /// <summary>
        /// The application version of the cloud documents: the version with the sub-version.
        /// </summary>
        public static string getAppVersion(string ver)
        {
            return string.IsNullOrEmpty(ver) ? Version : Version + "." + ver;
        }

        #endregion

        #region menus

        /// <summary>
        /// A menu value as text: "" for none.
        /// </summary>
        public static string GetValue(string value)
        {
            return value ?? "";
        }

        /// <summary>
        /// The name of a menu row (MenuName); "" without a row.
        /// </summary>
        public static string GetValue(Dictionary<string, string> row)
        {
            string name;
            return row != null && row.TryGetValue("MenuName", out name) ? GetValue(name) : "";
        }

        /// <summary>
        /// The desktop's menus: those on top.
        /// </summary>
        public static List<MenuView> FilterDesktopMenu(List<MenuView> menus)
        {
            return menus.Where(m => m.IsTop).ToList();
        }

        /// <summary>
        /// The URL of an upgraded menu: the one appSettings "UpgradeUrl:" + url names, else the URL.
        /// </summary>
        public static string ReplaceUrl(string url)
        {
            return GetConfigByName("UpgradeUrl:" + url) ?? url;
        }

        /// <summary>
        /// Whether the menus of the table carry a data tag (the BPM menu tables).
        /// </summary>
        public static bool PortalMenuETag(string tableName)
        {
            return tableName != null && tableName.StartsWith("BPM", StringComparison.OrdinalIgnoreCase);
        }

        public static bool OnlineNewIsVisible()
        {
            return !string.IsNullOrEmpty(OnlineNewVersion);
        }

        public static PortalCache GetPortalCache()
        {
            return PortalCache.Instance;
        }

        public static ObjectContainer GetContainer()
        {
            return Instance.Container;
        }

        #endregion

        #region products

        /// <summary>
        /// The names of the versions the user reached.
        /// </summary>
        public static string[] GetAccessedVersionName()
        {
            return Global.AccessedPCodes.Select(code => GlobalValues.GetAppFunName(code)).ToArray();
        }

        /// <summary>
        /// The product ids of "id|serial number" entries.
        /// </summary>
        public static string[] GetProductIDs(string[] products)
        {
            return products.Select(p => p.Split('|')[0]).ToArray();
        }

        /// <summary>
        /// Each product id as its class in productClass, or itself when it has none.
        /// </summary>
        public static string[] GetProductSNName(string[] productIds, Dictionary<string, string> productClass)
        {
            return productIds.Select(id => productClass.ContainsKey(id) ? productClass[id] : id).ToArray();
        }

        /// <summary>
        /// The MAC address of the first network interface that is up; "" without one.
        /// </summary>
        public static string GetMacAddress()
        {
            NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces()
                .FirstOrDefault(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
            return nic == null ? "" : nic.GetPhysicalAddress().ToString();
        }

        #endregion

        #region remote calls and logs

        /// <summary>
        /// Calls the method of the cloud portal (appSettings RemotePortalUrl); the callback gets
        /// its result. Without a cloud portal nothing is called and null comes back.
        /// </summary>
        public static object RemoteMethodInvoke<T>(string method, Func<object, bool> callback)
        {
            if (string.IsNullOrEmpty(GetConfigByName("RemotePortalUrl")))
            {
                return null;
            }
            object result = WebHelper.InvokeRemote(GetConfigByName("RemotePortalUrl"), method);
            return callback(result is T ? result : null) ? result : null;
        }

        /// <summary>
        /// The result of the method of the cloud portal, or of the local one without a cloud portal.
        /// </summary>
        public static object RemoteMethodInvoke(string method, Func<object> local)
        {
            if (string.IsNullOrEmpty(GetConfigByName("RemotePortalUrl")))
            {
                return local();
            }
            return WebHelper.InvokeRemote(GetConfigByName("RemotePortalUrl"), method);
        }

        public static void WriteErrorLog(Exception e, ILog logger)
        {
            (logger ?? log).Error(e);
        }

        /// <summary>
        /// Logs an event of the user's use of the core functions.
        /// </summary>
        public static void WriteMarkCoreBuriedPoint(string point, string action, string user)
        {
            LoggingService.GetLogger("BuriedPoint").Info(point + "|" + action + "|" + user);
        }

        #endregion

        private static object Session(string key)
        {
            ISession session = TPContext.Current.Session;
            return session == null ? null : session[key];
        }

        private static string ReadSiteFile(string path)
        {
            return File.ReadAllText(HttpContext.Current.Server.MapPath("~/" + path));
        }
    }
}
