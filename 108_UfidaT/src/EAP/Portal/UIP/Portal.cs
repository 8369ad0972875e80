/*
 * Serves the portal page's AjaxPro calls: it assembles the start-up payload, shapes and persists
 * the user's desktop solution, builds the navigation menus, and answers licence, expiry, message,
 * cloud-sync and feature-flag queries. LoadPortalData runs a list of loaders through callMethod,
 * which times each one and keeps only non-null results in one dictionary for the client. The
 * desktop edit methods reload solution "102" from IDesktopSolutionService, change items matched by
 * ItemType, and save the whole solution back. GetMenuTable takes the base menus from InitMenu and
 * lets DealYKJMenu, DealLinkMenu and AddNewRetailMenu add or rewrite entries in place before the
 * top flags and the desktop index are worked out. The static HWByProductSN dictionary keeps the
 * per-product answer of IsGalvorioSys for the life of the process.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Management;
using System.Security.Cryptography;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using System.Collections.Generic;
using Ufida.T.EAP.Portal.Interface.ModulePrivilege;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Portal.DTO;
using Ufida.T.SM.DTO;
using Lanmeria.TP.Web.Http;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.Data;
using Ufida.T.SM.Interface;
using Newtonsoft.Json;
using Ufida.T.EAP.Utils;
using Ufida.T.EAP.Utils.SSO;
using Ufida.T.EAP.Utils.SSO.DTO;
using Ufida.T.SM.ExternalAccount.Interface;
using Newtonsoft.Json.Linq;
using Ufida.T.EAP.Portal.DAC;
using Ufida.T.SM.SecurityStrategy.EnumTypes;
using Ufida.T.SM.SecurityStrategy;
using Ufida.T.EAP.GZQ.DTO;
using Ufida.T.EAP.GZQ.Interface;
using Ufida.T.EAP.GZQ.UIP;
using System.Configuration;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.DataStruct.Exceptions;
using Ufida.T.EAP.Message.Interface;
using Ufida.T.EAP.Message.DTO;
using Ufida.T.EAP.Message.Utils;
using static Ufida.T.EAP.DataStruct.Context.TPDeployment;
using Lanmeria.TP.EAP.Cloud.Interface;
using System.Collections.Concurrent;
using Ufida.T.EAP.AppCrypto.Interface;
using Ufida.T.SM.Login.UIP;
using Ufida.T.EAP.GZQCommon;
using Ufida.T.EAP.GZQCommon.Dto;
using Ufida.T.EAP.GZQCommon.Interface;
using Ufida.T.TUFO.FormReport.Interface;
using Ufida.T.SM.SecurityStrategy.ABTest.Interface;
using Ufida.T.MB.Interface;
using Ufida.T.SM.PublishService.Interface;
using Ufida.T.EAP.CloudAuthentication.Interface;
using Ufida.T.EAP.Portal.UIP;
using Ufida.T.SM.PublishService;
using Ufida.T.SM.SecurityStrategy.DTO;
using Ufida.T.EAP.GZQ.UIP.AjaxService.LoginService;
using Ufida.T.SM.Login.Interface;
using Ufida.T.SM.ExternalAccount.DTO;
using Ufida.T.EAP.Linker.DTO;
using Ufida.T.TUFO.Utility;
using Ufida.T.EAP.Act.Interface;
using Ufida.T.EAP.NetJoin.Interface;
using Lanmeria.TP.EAP.Cloud.DTO;
using Ufida.T.B2BMall.Interface.ShortMessage;
using Ufida.T.B2BMall.Interface;
using Lanmeria.TP.EAP.Dudu.Interface;
using Ufida.T.SM.PublishService.DTO;
using Ufida.T.EAP.GZQ.DTO.Login;
using Ufida.T.EAP.IDesktop.Interface;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.EAP.IDesktop.DTO;
using Ufida.T.EAP.IDesktop.IDesktopDTO;
using Ufida.T.EAP.IDesktop.UIP.Provider.DesktopInitLoad;
using Ufida.T.EAP.IDesktop.UIP.Provider.PrivilegeProvider;
using Ufida.T.EAP.IDesktop.UIP.Provider.DesktopWordWheelProvider;
using Ufida.T.EAP.IDesktop.UIP.Provider.DesktopBottomProvider;
using Ufida.T.EAP.IDesktop.UIP.Provider.PortalSkinProvider;
using Ufida.T.EAP.IDesktop.UIP.Provider.PortalSkinProvider.PortalSkinDTO;
using Ufida.T.EAP.IDesktop.UIP.Provider.InformationProvider;
using Ufida.T.SM.DTO.CustomLogo;
using Ufida.T.EAP.IDesktop.InterfaceImpl.PluginSync;
using Ufida.T.TUFO.Utility.Interface;
using Ufida.T.EAP.NetJoin.Libs;
using Lanmeria.TP.Web.Http.ContentFormatters;
using Lanmeria.TP.Web.Http.Headers;
using Lanmeria.TP.Web.Http.Serialization;
using Ufida.T.PRT.Interface;
using System.Security.Policy;
using Ufida.T.AA.Interface;
using Ufida.T.AA.DTO;
using Ufida.T.IP.Utils;
using Ufida.T.SM.Utility.Business;
using Ufida.T.SM.Utility;
using Ufida.T.EAP.Portal.Init;
// using Ufida.T.EAP.DTO.Interface; nothing here uses it, and in the one-assembly build that namespace would hide the class Ufida.T.EAP.Domains.DTO
using Ufida.T.EAP.TPTask.Interface;
using Ufida.T.EAP.TPTask.DTO;
using Ufida.T.SM.Utility.Bill.DTO;
using Ufida.T.EAP.Aop; // ServiceFactory, named here unqualified
using Ufida.T.EAP.App; // AppSys, LicenseMode, named here unqualified
using Ufida.T.EAP.Portal.Interface; // LoginUserInfo, named here unqualified

namespace Ufida.T.EAP.Portal.UIP
{
    [AjaxPro.AjaxNamespace("Portal")]
    public partial class Portal
    {
        public Portal()
        {
        }
        /// <summary>
        /// Shared by the menu-timestamp, link, logout, wizard and login-check code below for its
        /// info, debug and error entries.
        /// </summary>
        private ILog log = LoggingService.GetLogger("T-Portal");
        private ILog log2 = LoggingService.GetLogger("PortalLoginedEvent");

        private static ConcurrentDictionary<string, Tuple<string, List<MenuView>, List<MenuView>>> MenuData = new ConcurrentDictionary<string, Tuple<string, List<MenuView>, List<MenuView>>>();
        bool IsNewDesktopSolution;
        Dictionary<string, string> activePromptDict = new Dictionary<string, string>()
        {

            {"10010300","支持【单据模板】【公式】【数据权限】设置。" },
            {"10010301","支持【单据模板】【公式】【数据权限】【单据大类】设置。" },
            {"10010100","阿明不要再改目录了" }
        };
        /// <summary>
        /// Keys are parent menu codes: in GetCCRelationMenu any row whose parent_menuCode is a key
        /// here gets GetTCUrl() in place of its own URL.
        /// </summary>
        Dictionary<string, string> ToTCUrlMenus = new Dictionary<string, string>() {
                {"E702040","1004"},
                {"E701050301","1007"},
                {"E701050201","1008"},
                {"E701050101","1009"},
                {"E701020102","1007"},
                {"E70102020101","1008"},
                {"E70102010101","1009"},
                {"E7010201","1005"},
                {"E702030305","1011"},
        };
        /// <summary>
        /// Menu codes that can come back from the retail relation query with a blank url;
        /// GetCCRelationMenu returns the mapped display name for them instead of a URL, and this
        /// check runs before the ToTCUrlMenus replacement, so these names are never replaced.
        /// </summary>
        Dictionary<string, string> EmptyUrlMenus = new Dictionary<string, string>() {
            {"E7010202","无名称文件夹"},
            {"E7010204","无名称文件夹"},
            {"E9020701","导入数据"},
            {"E9020702","导出数据"},
            {"E80021","会员登记"},
            {"E80019","会员卡设计"},
            {"E80020","会员制定义"},
        };
        private UFTable allMenus = null;
        /// <summary>
        /// Running Index for the placeholder folder menus created in AddNewRetailMenu; it is reset
        /// from PortalUtil.CCIndex each time retail menus are built and post-incremented per
        /// folder, so the first folder gets CCIndex itself.
        /// </summary>
        private int CCMenuIndex = 0;
        private static Dictionary<string, object> dicLogoutOnTime = new Dictionary<string, object>();
        private static UFTable ufAData = null;
        private List<string> topLevelMenu;
        private IHoldFunctionAuthService functionAuthService;
        private static int _demoAgentCount;
        /// <summary>
        /// Stores the menu area display type in a PortalPreference and persists it with
        /// SaveMemento; GetMenuDisplayType reads the same OpenPortalMenuAreaType back from a new
        /// PortalPreference.
        /// </summary>
        [AjaxPro.AjaxMethod]
        public void SetMenuDisplayType(int type)
        {
            var portalPreference = new Ufida.T.EAP.Portal.Interface.PortalPreference(true);
            portalPreference.OpenPortalMenuAreaType = type;
            portalPreference.SaveMemento();
        }

        [AjaxPro.AjaxMethod]
        public int GetMenuDisplayType()
        {
            var portalPreference = new Ufida.T.EAP.Portal.Interface.PortalPreference(true);
            return portalPreference.OpenPortalMenuAreaType;
        }
        /// <summary>
        /// Resets the login user's PortalNewFuncTipsVer option to the empty string through
        /// IUserOption.
        /// </summary>
        [AjaxPro.AjaxMethod]
        public void UpdateShowNewFuncIntro()
        {
            IUserOption context = BusinessHelper.GetService<IUserOption>();
            context.SetOptionInfo(PortalUtil.GetLoginUser(), "PortalNewFuncTipsVer", "");
        }
        /// <summary>
        /// Forwards the page open to PortalEntrance.PageLoad; when the client omits item it arrives
        /// as the empty string, not null.
        /// </summary>
        [AjaxPro.AjaxMethod]
        public void RecordPageOpen(string item = "")
        {
            (new PortalEntrance()).PageLoad(item);
        }
        /// <summary>
        /// Saves the chosen desktop index into PortalOptions.UserNewDesktopOption, the same option
        /// LoadPortalData returns as CurrentMenuIndex and SaveDesktopUserOption also writes, then
        /// marks the new desktop as already entered.
        /// </summary>
        [AjaxPro.AjaxMethod]
        public void UpdateMenuIndex(string index)
        {
            var man = new UFGzqbyUserContext();

            (new PortalOptions()).UserNewDesktopOption = index;
            man.SaveGzqbyUserContext();
            // GetUserSolution returns null when no solution "102" exists for the user; the index
            // above is still saved in that case and only the first-in flag step is skipped.
            IDesktopSolutionDTO dto = GetUserSolution();
            if (dto == null)
            {
                return;
            }
            string Type = dto.Options != null && dto.Options.ContainsKey("SolutionItemsV3FirstIn") ? dto.Options["SolutionItemsV3FirstIn"] : "";
            // The first-in flag is written once: a missing key gives an empty Type, so it is set
            // to "false" and saved through UpdateSolutionItems, and later calls find "false" and
            // skip the save. Options cannot be null here because GetUserSolution creates it before
            // returning.
            if (Type != "false")
            {
                dto.Options["SolutionItemsV3FirstIn"] = "false";
                UpdateSolutionItems(dto);
            }
        }          
        /// <summary>
        /// Builds the whole start-up payload in one call, each key filled by one loader through
        /// callMethod, so the client reads skins, user data, version flags, menus and desktop data
        /// from a single dictionary.
        /// </summary>
        [AjaxPro.AjaxMethod]
        public Dictionary<string, object> LoadPortalData(bool onlyContainMenus)
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();

            // Each loader goes through callMethod, which stores its result under the key only when
            // it is non-null and logs the time taken; a loader that throws is still timed, then
            // the exception leaves LoadPortalData and the loaders after it never run.
            callMethod("SkinList", dic, () => GetPortalSkinAll());//皮肤列表

            callMethod("Skin", dic, () => GetPortalSkin());       // 当前皮肤

            callMethod("Notify", dic, () => NotifyAlive());       //异步通知线程运行状态
            callMethod("MarketingOrgan", dic, () => GetCurrentMarketingOrgan());//获取当前营销组织
            callMethod("OpenB2BMall", dic, () => GetB2BOpenStatus("/../UI.B2BMall/UI-B2B-REGIST.aspx", DAC.AppFunCode.B2BORDER));
            callMethod("OpenLanmeriaPayMall", dic, () => IsOpenLanmeriaPayMall()); // 获取微商城开通状态

            callMethod("MobileNumber", dic, () => GetPersonName());          //获取当前用户名
            callMethod("UserTitle", dic, () => GetUserTitle());

            callMethod("UserCode", dic, () => GetUserCode());

            callMethod("SupportUrlParams", dic, () => GetSupportUrlParams());
            callMethod("DemoStatus", dic, () => IsDemoCard(PortalUtil.GetCardNumber()));


            callMethod("versionType", dic, () => GetVersionType());//获取版本类型
            callMethod("deployType", dic, () => GetDeployType());//获取部署类型

            
            bool IsHasSolution = false;

            // Besides returning the BPM menu table, this loader writes IsHasPermission straight
            // into dic from the portal privilege's retail permission check; Add works because dic
            // is created fresh per call and no other loader adds that key.
            callMethod("Menus", dic, () =>
            {
                IPortalSets ips = ServiceFactory.GetService<IPortalSets>();
                IDesktopPrivilege portalPrivilege = ips.GetPortalPrivilege();
                dic.Add("IsHasPermission", portalPrivilege.HasCCRetailPermission());

                return new UFTable(GetMenuTable("BPM"));

            });
            callMethod("NeedDesktopTips", dic, () => new PortalOptions().IsNeedShowTips);
                callMethod("ShowIsFirstOpenPortal", dic, () =>
                {
                    return new PortalOptions().ShowIsFirstOpenPortal;
                });
            // GetUserSolution is called only to learn whether a solution exists; its full shaping
            // work still runs, and the client gets just a HasSolutions flag wrapped in a
            // dictionary.
            callMethod("HaveNewDesktop", dic, () =>
            {
                IDesktopSolutionDTO dtoInit = GetUserSolution();

                IsHasSolution = dtoInit == null ? false : true;

                return new Dictionary<string, bool> { { "HasSolutions", IsHasSolution } };
            });
            // The value is nested under a key of the same name, so the client reads
            // PlaqueRankingData inside PlaqueRankingData.
            callMethod("PlaqueRankingData", dic, () =>
            {
                return new Dictionary<string, object> { { "PlaqueRankingData", new PortalOptions().PlaqueRankingData } };
            });
            callMethod("CurrentMenuIndex", dic, () =>
            {
                return new PortalOptions().UserNewDesktopOption;
            });
            // The Where is returned unevaluated, so callMethod always stores it since it is never
            // null, and the logged time covers loading the wizard list but not the filtering,
            // which runs when the sequence is first enumerated.
            callMethod("Wizard", dic, () =>
            {
                QuickWizard qw = new QuickWizard();
                return qw.GetAllWizard().Where(t => t["code"].Equals("portalOperateGuid"));
            });
            // Shows the FuBao gateway prompt at most once per calendar day: it shows when the date
            // stored under PlaqueGatewayEntry_date is not today and both PortalUtil switches are
            // on, and showing it records the current time.
            callMethod("IsShowFuBaoGateway", dic, () =>
            {
                // 今天限制一次
                IUserOption service = BusinessHelper.GetService<IUserOption>();
                string optionTimeStr = service.GetOptionInfo("PlaqueGatewayEntry_date");
                DateTime optionTime = DateTime.MaxValue;
                // A missing or unparsable stored value leaves MaxValue, whose date can never equal
                // today's, so a first-time user passes the date check.
                try { optionTime = DateTime.Parse(optionTimeStr); } catch { }
                DateTime time = DateTime.Now;
                bool isShow = optionTime.Date != time.Date && PortalUtil.IsStartB2BRetail() && PortalUtil.EnableFuBaoPlat;
                if (isShow)
                {
                    // The date is written only when the prompt is actually shown, so a day on
                    // which the switches were off does not block a later showing on that same day.
                    service.SetOptionInfo("PlaqueGatewayEntry_date", time.ToString("yyyy-MM-dd HH:mm:ss"));
                }

                return isShow; // 同一天只弹窗一次
            });

            // Written with the indexer after all loaders; the flag is only echoed back to the
            // client, and every loader above runs whichever value is passed.
            dic["onlyContainMenus"] = onlyContainMenus;

            return dic;
        }

        /// <summary>
        /// Runs one loader for LoadPortalData. There is no catch: an exception still passes through
        /// the finally block, where the null result is skipped and the elapsed time logged, and
        /// then propagates to the caller. A loader returning null leaves its key absent rather than
        /// present with a null value.
        /// </summary>
        void callMethod(string name, Dictionary<string, object> dic, Func<object> method)
        {
            {
                DateTime start = DateTime.Now;
                object r = null;
                try { r = method(); }
                finally
                {
                    if (r != null)
                    {
                        dic[name] = r;
                    }
                    // The elapsed time goes to LogPortalLoadItemTime normally and to
                    // LogPortalLoadItemTime2 when AppSys.Instance.Version equals the literal
                    // tested here; the same version test recurs throughout this class to switch
                    // behaviour.
                    if (AppSys.Instance.Version != "V30.5P-Nightly")
                    {
                        (new ActionSysLog()).LogPortalLoadItemTime(name, DateTime.Now - start);
                    }
                    else
                    {

                        (new ActionSysLog()).LogPortalLoadItemTime2(name, DateTime.Now - start);
                        
                    }
                }
            }
        }
        /// <summary>
        /// True only when FuncLogin.IsLanmeriaUser holds, the client app is neither TransportApp
        /// nor DeviceApp, and PortalUtil.OpenCloudAppState is exactly "User"; every other state,
        /// "NotOpen" included, gives false.
        /// </summary>
        bool GetOpenCloudAppState()
        {
            string app = AppSys.Instance.FromApp;
            if (!FuncLogin.IsLanmeriaUser || app == "TransportApp" || app == "DeviceApp")
            {
                return false;
            }
            if (PortalUtil.OpenCloudAppState == "NotOpen")
            {
                return false;
            }
            return PortalUtil.OpenCloudAppState == "User";
        }
        /// <summary>
        /// Same gate as GetOpenCloudAppState, but the enabling value of PortalUtil.OpenDuduState is
        /// "Open".
        /// </summary>
        bool GetOpenDuduState()
        {
            string app = AppSys.Instance.FromApp;
            if (!FuncLogin.IsLanmeriaUser || app == "TransportApp" || app == "DeviceApp")
            {
                return false;
            }
            if (PortalUtil.OpenDuduState == "NotOpen")
            {
                return false;
            }
            return PortalUtil.OpenDuduState == "Open";
        }
        [AjaxPro.AjaxMethodAttribute()]
        public string GetVersionNum()
        {
            IContribution cb = BusinessHelper.GetService<IContribution>();
            return cb.GetProductInfo();
        }
        /// <summary>
        /// Loads the user's solution "102" and shapes it for the client: mode-based item removal,
        /// string-only item options with two flags, solution-level state flags, a re-projection
        /// through the supported-items list, and a LoadItemList pass. Returns null when the service
        /// has no solution for the user, which UpdateMenuIndex and the HaveNewDesktop loader test
        /// for.
        /// </summary>
        [AjaxPro.AjaxMethodAttribute()]
        public IDesktopSolutionDTO GetUserSolution()
        {
            IDesktopSolutionService desktopSolution = ServiceFactory.GetService<IDesktopSolutionService>();
            IDesktopSolutionDTO solutionDTO = desktopSolution.GetUserSolution("102");
            if (solutionDTO == null)
            {
                return null;
            }
            // isSmarbi is true when the licence mode is ToB or above in LicenseMode's byte order;
            // it drives the item filtering below.
            bool isSmarbi = AppSys.Instance.Mode >= (byte)LicenseMode.ToB;
            // Iterates over a ToList copy because the loop removes from solutionDTO.Items;
            // removing from the list being enumerated would throw.
            foreach (var item in solutionDTO.Items.ToList())
            {
                if (item.ItemType == "QuickEntry_UserDefault")
                {
                    // QuickEntry_UserDefault items get a fixed size of {2, 4} before any
                    // filtering, whatever size was saved.
                    item.Size = new int[2] { 2, 4 };
                }
                // In isSmarbi mode only items with DisplayType "1" and Notification items stay;
                // e.g. a Notification with DisplayType "2" stays, any other type with "2" is
                // removed and skips the option rewriting below.
                if (item.DisplayType != "1" && item.ItemType != "Notification" && isSmarbi)
                {
                    solutionDTO.Items.Remove(item);
                    continue;
                }
                // Rebuilds Options as a string-to-string dictionary by calling ToString on each
                // value, so values stored as other types reach the client as text; a null Options
                // becomes an empty dictionary.
                var itemOptions = new Dictionary<string,string>();
                if (item.Options != null)
                {
                    foreach (string key in item.Options.Keys)
                    {
                        string value = item.Options[key].ToString();
                        itemOptions[key] = value;
                    }
                }

                // Both flags are recomputed per item on every load, so any stored values are
                // replaced with the current "1" or "0".
                itemOptions["onlyEnableCloudQuery"] = GZQUtil.EnableCSPQuery() ? "1" : "0";
                itemOptions["isValidAuthCode"] = PortalUtil.IsValidAuthCode() ? "1" : "0";

                item.Options = itemOptions;
            }
            // Options is created here when missing, which is what lets UpdateMenuIndex write into
            // it without a null check.
            if (solutionDTO.Options == null)
            {
                solutionDTO.Options = new Dictionary<string, string>();
            }

            // Solution-wide "1"/"0" flags taken from the two gate methods above.
            solutionDTO.Options["OpenDuduState"] = GetOpenDuduState() ? "1" : "0";
            solutionDTO.Options["OpenCloudAppState"] = GetOpenCloudAppState() ? "1" : "0";


            IPortalDataProvider commonService = ServiceFactory.GetService<IPortalDataProvider>();
            // The join keeps, in the order of GetAllSupportedItemsDTO("102"), each supported item
            // whose Id matches a user item's ItemType and yields the supported item objects; a
            // user item whose type the provider does not list is dropped, and two user items of
            // one type yield that supported item twice.
            var itemsDto =
            from item in commonService.GetAllSupportedItemsDTO("102")
            join userItem in solutionDTO.Items on item.Id equals userItem.ItemType
            select item;

            solutionDTO.Items = itemsDto.ToList();

            // LoadItemList receives the re-projected solution, and each item it returns has Data
            // blanked before the solution goes back to the caller.
            IDesktopInitLoad desktopInitLoad = ServiceFactory.GetService<IDesktopInitLoad>();
            List<IDesktopSolutionItemDTO> items = desktopInitLoad.LoadItemList(solutionDTO);
            foreach (var item in items)
                item.Data = "";

            return solutionDTO;
        }
        /// <summary>
        /// Adds a desktop item described positionally by itemInfo: [0] ItemType, [1] Title, [2]
        /// DisplayType, [3] Width, [4] Height, [5] Columns, [6] Rows, [7] SortByColumn, [8]
        /// SortByRow. At least nine entries are needed, and [5] to [8] must parse as integers or
        /// int.Parse throws.
        /// </summary>
        [AjaxPro.AjaxMethodAttribute()]
        public IDesktopSolutionItemDTO CreateSolutionItem(List<string> itemInfo)
        {
            IDesktopSolutionDTO userSolution = ServiceFactory.GetService<IDesktopSolutionService>().GetUserSolution("102");
            // ItemType acts as the unique key: when the type already exists the stored item is
            // returned as is, nothing is added and nothing is saved.
            foreach (var item in userSolution.Items)
            {
                if (item.ItemType == itemInfo[0])
                    return item;
            }
            // Convert.ToInt32 turns a null width or height into 0, while int.Parse throws on null,
            // so the two groups of fields treat missing values differently.
            userSolution.Items.Add(new IDesktopSolutionItemDTO()
            {
                ItemType = itemInfo[0],
                Title = itemInfo[1],
                DisplayType = itemInfo[2],
                Width = Convert.ToInt32(itemInfo[3]),
                Height = Convert.ToInt32(itemInfo[4]),
                Columns = int.Parse(itemInfo[5]),
                Rows = int.Parse(itemInfo[6]),
                SortByColumn = int.Parse(itemInfo[7]),
                SortByRow = int.Parse(itemInfo[8])
            });
            IDesktopSolutionService serviceInstance = ServiceFactory.GetService<IDesktopSolutionService>();
            serviceInstance.SaveSolution(userSolution);
            IDesktopInitLoad desktopInitLoad = ServiceFactory.GetService<IDesktopInitLoad>();
            // The new item is found again among LoadItemList's results by both Title and ItemType;
            // null comes back when no result matches both.
            return desktopInitLoad.LoadItemList(userSolution).FirstOrDefault(a => a.Title == itemInfo[1] && a.ItemType == itemInfo[0]);
        }

        /// <summary>
        /// Updates the first item whose ItemType equals itemInfo[0] with the same nine-slot layout
        /// as CreateSolutionItem. When no item matches, the unchanged solution is still saved and
        /// "Success" still returned.
        /// </summary>
        [AjaxPro.AjaxMethodAttribute()]
        public string UpdateSolutionItem(List<string> itemInfo)
        {
            IDesktopSolutionDTO userSolution = ServiceFactory.GetService<IDesktopSolutionService>().GetUserSolution("102");
            foreach (var item in userSolution.Items)
            {
                if (item.ItemType == itemInfo[0])
                {
                    item.Title = itemInfo[1];
                    item.DisplayType = itemInfo[2];
                    item.Width = Convert.ToInt32(itemInfo[3]);
                    item.Height = Convert.ToInt32(itemInfo[4]);
                    item.Columns = int.Parse(itemInfo[5]);
                    item.Rows = int.Parse(itemInfo[6]);
                    item.SortByColumn = int.Parse(itemInfo[7]);
                    item.SortByRow = int.Parse(itemInfo[8]);
                    break;
                }
            }
            IDesktopSolutionService desktopSolution = ServiceFactory.GetService<IDesktopSolutionService>();
            desktopSolution.SaveSolution(userSolution);
            return "Success";
        }
        /// <summary>
        /// 用新的Dto对象更新当前的页面
        /// </summary>
        /// <param name="dto">要覆盖的Dto</param>
        [AjaxPro.AjaxMethodAttribute()]
        public IDesktopSolutionDTO UpdateSolutionItems(IDesktopSolutionDTO dto)
        {
            // Reloads the stored solution and replaces its Options and Items wholesale with the
            // client's, so its other fields are kept while any stored item missing from dto.Items
            // is removed.
            IDesktopSolutionDTO userSolution = ServiceFactory.GetService<IDesktopSolutionService>().GetUserSolution("102");
            userSolution.Options = dto.Options;
            // Items titled 新建窗口 are dropped before saving; every item needs a non-null Title,
            // since Equals is called on it.
            userSolution.Items = dto.Items.Where(t => !t.Title.Equals("新建窗口")).ToList();

            IDesktopSolutionService serviceInstance = ServiceFactory.GetService<IDesktopSolutionService>();
            serviceInstance.SaveSolution(userSolution);
            IDesktopInitLoad desktopInitLoad = ServiceFactory.GetService<IDesktopInitLoad>();

            var result = desktopInitLoad.LoadItemList(userSolution);

            return userSolution;
        }

        /// <summary>
        /// Renames the first item of type itemInfo[0] to itemInfo[1]; the type must exist, because
        /// FirstOrDefault yields null for an unknown type and setting Title on it throws before
        /// anything is saved.
        /// </summary>
        [AjaxPro.AjaxMethodAttribute()]
        public string UpdateSolutionItemTitle(List<string> itemInfo)
        {
            IDesktopSolutionDTO userSolution = ServiceFactory.GetService<IDesktopSolutionService>().GetUserSolution("102");
            userSolution.Items.FirstOrDefault(i => i.ItemType == itemInfo[0]).Title = itemInfo[1];
            IDesktopSolutionService desktopSolution = ServiceFactory.GetService<IDesktopSolutionService>();
            desktopSolution.SaveSolution(userSolution);
            return "Success";
        }

        /// <summary>
        /// Resizes the first item of type itemInfo[0] to width itemInfo[1] and height itemInfo[2];
        /// the solution is saved and "Success" returned even when no item matches.
        /// </summary>
        [AjaxPro.AjaxMethodAttribute()]
        public string UpdateSolutionItemSize(List<string> itemInfo)
        {
            IDesktopSolutionDTO userSolution = ServiceFactory.GetService<IDesktopSolutionService>().GetUserSolution("102");
            foreach (var item in userSolution.Items)
            {
                if (item.ItemType == itemInfo[0])
                {
                    item.Width = Convert.ToInt32(itemInfo[1]);
                    item.Height = Convert.ToInt32(itemInfo[2]);
                    break;
                }
            }
            IDesktopSolutionService desktopSolution = ServiceFactory.GetService<IDesktopSolutionService>();
            desktopSolution.SaveSolution(userSolution);
            return "Success";
        }

        /// <summary>
        /// Removes the first item of type itemInfo[0]. For an unknown type FirstOrDefault gives
        /// null, List.Remove(null) just returns false, and the unchanged solution is saved.
        /// </summary>
        [AjaxPro.AjaxMethodAttribute()]
        public void DeleteSolutionItem(List<string> itemInfo)
        {
            IDesktopSolutionDTO userSolution = ServiceFactory.GetService<IDesktopSolutionService>().GetUserSolution("102");
            userSolution.Items.Remove(userSolution.Items.FirstOrDefault(i => i.ItemType == itemInfo[0]));
            IDesktopSolutionService desktopSolution = ServiceFactory.GetService<IDesktopSolutionService>();
            desktopSolution.SaveSolution(userSolution);
        }
        /// <summary>
        /// Sends one test message whose title and body end with the current second, targeting
        /// action AR0404; the int is cast to MessageType as is. The result is inverted from the
        /// bool: 0 when SendMessageItem reports success, 1 when it does not.
        /// </summary>
        [AjaxPro.AjaxMethodAttribute()]
        public int TestAddMessage(int type)
        {
            var manager = ServiceFactory.GetService<IMessageManager>();
            var result = manager.SendMessageItem(new Message.DTO.MessageObject
            {
                MessageBody = "测试消息" + DateTime.Now.Second,
                MessageType = (MessageType)type,
                MessageTitle = "测试向导" + DateTime.Now.Second,
                ActionMemo = "log",
                ActionTargetCode = "AR0404",
                ActionTargetType = ActionTargetType.AppActionID,
            });
            return result ? 0 : 1;

        }
        /// <summary>
        /// Returns, in input order, the entries of group that CheckReceiverId accepts; duplicates
        /// in group stay duplicated.
        /// </summary>
        [AjaxPro.AjaxMethodAttribute()]
        public string[] TestGetMessageType(string[] group)
        {
            var result = new List<string>();
            var manager = ServiceFactory.GetService<IMessageManager>();
            foreach (var item in group)
            {
                if (manager.CheckReceiverId(item))
                {
                    result.Add(item);
                }
            }
            return result.ToArray();
        }
        /// <summary>
        /// Writes "newDesktop" or the empty string into the same UserNewDesktopOption that
        /// UpdateMenuIndex sets to an index.
        /// </summary>
        [AjaxPro.AjaxMethodAttribute()]
        public void SaveDesktopUserOption(bool isUseNewDesktop)
        {
            (new PortalOptions()).UserNewDesktopOption = isUseNewDesktop ? "newDesktop" : "";
        }
        /// <summary>
        /// Returns IsExpired, ExpiredDate and ExpiredTip. The remote call's callback captures an
        /// object array; when no array arrives, each value falls back to the local AppSys licence
        /// data.
        /// </summary>
        [AjaxPro.AjaxMethodAttribute()]//获取动态过期时间
        public object GetDynamicValues()
        {
            object[] result = null;
            // The callback casts what it receives to object[] and keeps it; the dictionary below
            // reads [0], [1] and [2], so a non-null array needs at least three entries.
            object ic = PortalUtil.RemoteMethodInvoke<object[]>("Portal.GetDynamicValues", (obj) =>
            {
                result = (object[])obj;
                return true;
            });
            var dic = new Dictionary<string, object>();
            // The three null checks all test the same result, so either all three values come from
            // the remote array or all three from AppSys.
            if (result == null)
            {
                dic.Add("IsExpired", false);
            }
            else
            {
                dic.Add("IsExpired", result[0]);
            }
            if (result == null)
            {
                dic.Add("ExpiredDate", AppSys.Instance.ForbidDateToDateString);
            }
            else
            {
                dic.Add("ExpiredDate", result[1]);
            }
            if (result == null)
            {
                dic.Add("ExpiredTip", AppSys.Instance.ExpiredTip);
            }
            else
            {
                dic.Add("ExpiredTip", result[2]);
            }
            return dic;
        }
        /// <summary>
        /// Produces the full menu list (menu1), the desktop list (menu2) and the desktop code order
        /// (index). InitMenu fills both lists, link menus are added or rewritten, confidence-page
        /// entries are filtered out, top flags are set, retail menus are merged, and only then is
        /// the index chosen, so each step sees the earlier ones' changes.
        /// </summary>
        private void GetMenuTable(out List<MenuView> menu1, out List<MenuView> menu2, out string[] index)
        {
            var context = BusinessHelper.GetService<InitMenu>();

            var items = new List<MenuView>();
            var items2 = new List<MenuView>();
            // Init fills both lists through ref parameters; the locals exist so they can be passed
            // by ref.
            context.Init(ref items, ref items2);
            DealYKJMenu(items, items2);
            DealLinkMenu(items, items2);
            // Entries whose Url is exactly BaseUrl plus /Portal/UI-Confidence.aspx are removed
            // from both lists; a URL differing in case or with a query string stays.
            var confidenceUrl = Ufida.T.EAP.Core.Instance.Container.ConfigurationMgr.BaseUrl + ("/Portal/UI-Confidence.aspx");
            menu1 = items.Where(t => t.Url != confidenceUrl).ToList();
            menu2 = items2.Where(t => t.Url != confidenceUrl).ToList();
            var ids = new List<string>();
            // ids starts as the Ids in menu2, so a menu1 entry is marked IsTop when it also
            // appears in the desktop list.
            foreach (var v2 in menu2)
            {
                ids.Add(v2.Id);
            }
            foreach (var v1 in menu1)
            {
                if (ids.Contains(v1.Id))
                {
                    v1.IsTop = true;
                }
                if (v1.SubMenus != null)
                {
                    // ids is replaced here and keeps this menu's child Ids for the rest of the
                    // loop. For a menu with HasParent, a child is marked when menu1 also holds an
                    // entry with that child's Id whose ParentCode is this menu's Id; for other
                    // menus every SubMenus entry is marked, since ids is built from SubMenus
                    // itself.
                    ids = v1.HasParent ? menu1.Where(t => t.ParentCode == v1.Id).Select(t => t.Id).ToList() : v1.SubMenus.Select(t => t.Id).ToList();
                    foreach (var v2 in v1.SubMenus)
                    {
                        if (ids.Contains(v2.Id))
                        {
                            v2.IsTop = true;
                        }
                    }
                }
            }

            // The retail views added here are not touched by the IsTop pass above; SetCCRetailMenu
            // sets their IsTop to false.
            this.AddNewRetailMenu(menu1, menu2);
            // A subscribed solution fixes the desktop order. Otherwise, except for new demo
            // accounts, menu2 is rebuilt from menu1 by PortalUtil.FilterDesktopMenu, and the index
            // is menu2's codes in list order; the out parameter carries that rebuilt list.
            if (context.SubScribedSolution != null)
            {
                index = context.SubScribedSolutionIndex;
            }
            else
            {
                if (context.IsNewDemoAccount == false)
                {
                    menu2 = PortalUtil.FilterDesktopMenu(menu1);
                }
                index = menu2.Select(t => t.Code).ToArray();
            }
        }

        /// <summary>
        /// Merges the retail (CC) menus from PortalUtil's menu XML into menu1 when
        /// PortalUtil.IsStartCCApp() is true; otherwise nothing changes. Each CC menu becomes a
        /// MenuView, pending upgrade codes are worked off, and upgraded menus already in menu1 that
        /// have user sub-menus get a placeholder folder.
        /// </summary>
        private void AddNewRetailMenu(List<MenuView> menu1, List<MenuView> menu2)
        {
            var tenantName = this.GetTenantDomainName();
            if (PortalUtil.IsStartCCApp())
            {
                UFTable ufMenuData = null;
                XmlDocument xmldoc = new XmlDocument();
                //初始化营业菜单xml文件
                xmldoc.LoadXml(PortalUtil.CCRetailMenuStr);
                // Under the version literal tested here the 新主页 area is rebuilt: its inner XML
                // becomes the joined OuterXml of the second document's nodes in that area whose
                // isDefaultIn attribute is present and differs from the XPath literal; with no
                // such node the area is left empty.
                if (AppSys.Instance.Version== "V30.5P-Nightly")
                {
                    var xmldo2c = new XmlDocument();
                    xmldo2c.LoadXml(PortalUtil.CCRetailMenuStr2);
                    var childNodes = xmldo2c.SelectNodes("//area[@title='新主页']/node[@isDefaultIn!='南天门']");
                    xmldoc.SelectSingleNode("//area[@title='新主页']").InnerXml = string.Empty;
                    foreach (var item in childNodes)
                    {
                        xmldoc.SelectSingleNode("//area[@title='新主页']").InnerXml = string.Join("", childNodes.OfType<XmlElement>().Select(t => t.OuterXml));
                    }
                }
                // getRootMenus runs before getChildMenus, which builds the CC menu list from the
                // XML and the tenant domain name; getCCMenus then turns that list into a UFTable.
                var manager = new PortalPageManager();
                manager.getRootMenus();
                List<CCMenu> cCMenus = manager.getChildMenus(xmldoc, tenantName);
                //把用户创建的菜单填入公共菜单中
                manager.getUserMenus(cCMenus, ufMenuData);
                //初始化营业菜单ufTable对象
                ufMenuData = manager.getCCMenus(cCMenus);
                ufMenuData.EnforceConstraints = false;

                Dictionary<string, string> d = null;

                //还没有进行升级处理的菜单集合
                List<string> upgradeMenus = getUpgradedMenus();
                // Each table row becomes a string dictionary; rows are matched to menus by the
                // MenuCode column to fill CustomName, and a menu with no row gets
                // PortalUtil.GetValue of a null row.
                List<Dictionary<string, string>> dict = ufMenuData.ToList();
                foreach (CCMenu menu in cCMenus)
                {
                    d = (from t in dict where PortalUtil.GetValue(t["MenuCode"]) == menu.menuCode select t).FirstOrDefault();

                    var menuv = new MenuView()
                    {
                        Id = menu.menuNo,
                        Url = menu.url,
                        Code = menu.code,
                        SrcCode = menu.code,
                        Name = menu.text,
                        SupCode = "include",
                        IsSub = false,
                        Index = 0,
                        IsCustomed = "1",
                        CustomName = PortalUtil.GetValue(d)
                    };

                    // A CC menu whose code is pending upgrade is struck off upgradeMenus, so the
                    // codes left after this loop are those that matched no CC menu; they are
                    // applied to menus already in menu1 further down.
                    if (upgradeMenus.Contains(menu.code))
                    {
                        menuv.Url = PortalUtil.ReplaceUrl(menuv.Url);
                        upgradeMenus.Remove(menu.code);
                    }

                    // SetCCRetailMenu writes the same fields again and adds Index -1, OrderNum
                    // "0", IsTop false and, when menuUserId is non-null, UserLevel 1.
                    SetCCRetailMenu(menu, menuv);
                    // A CC menu is added only when no menu1 entry has the same Id, so menus
                    // already present keep their own data.
                    if (!menu1.Any(t => { return t.Id == menu.menuNo; }))
                        menu1.Add(menuv);

                }
                // The folder index restarts from PortalUtil.CCIndex on every call.
                CCMenuIndex = PortalUtil.CCIndex;
                // Remaining upgrade codes apply to menus already in menu1, matched by Code; a code
                // with no such menu is ignored.
                foreach (string code in upgradeMenus)
                {
                    MenuView menu = menu1.Find(m => m.Code == code);//在已有的页面菜单取得升级的主菜单
                    if (menu != null)
                    {
                        menu.Url = PortalUtil.ReplaceUrl(menu.Url);//替换主菜单升级地址
                        // blIsChild becomes true when any CC menu names this code as its
                        // parentMenuCode.
                        bool blIsChild = false;

                        d = (from t in dict where PortalUtil.GetValue(t["MenuCode"]) == code select t).FirstOrDefault();//取得菜单对应的数据
                        menu.CustomName = PortalUtil.GetValue(d);//原始的名称

                        //判断用户加了 子菜单
                        cCMenus.ForEach(m =>
                        {
                            if (m.parentMenuCode == code)
                            {
                                blIsChild = true;
                            }
                        });

                        //创建子菜单
                        if (blIsChild)
                        {
                            // The folder takes Id PREFIX_STRING plus the current
                            // PortalUtil.ITERATOR and Code/SrcCode "cc" plus the same number, e.g.
                            // "cc5" with ITERATOR 5. menu.SubMenus must already be a list, since
                            // Add is called on it.
                            MenuView menuText = new MenuView()
                            {
                                Index = CCMenuIndex++,
                                Id = PortalUtil.PREFIX_STRING + PortalUtil.ITERATOR,
                                Url = PortalUtil.COMMON_URL,
                                Code = "cc" + PortalUtil.ITERATOR,
                                SrcCode = "cc" + PortalUtil.ITERATOR,
                                Name = "无名称文件夹",
                                SupCode = menu.Id,
                                IsSub = true,
                                IsCustomed = "1"
                            };
                            // ITERATOR lives on PortalUtil, not on this instance, so the numbering
                            // continues across calls.
                            PortalUtil.ITERATOR++;
                            menu.SubMenus.Add(menuText);

                            List<MenuView> chMenu = menu.SubMenus;

                            // CreateEmptyMenu receives the new folder, the parent's SubMenus, the
                            // parent Id, the CC menus and the row dictionaries.
                            CreateEmptyMenu(menuText, chMenu, menu.Id, cCMenus, dict);
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Returns the Label of the tenant's SM_V10 dictionary entry for the current product code,
        /// used as tenantName by getChildMenus; when AppSys.Instance.AuthCode equals the literal
        /// tested below, the empty string comes back instead, though the lookup still runs.
        /// </summary>
        private string GetTenantDomainName()
        {
            var tenant = BusinessHelper.GetService<IDictionaryQueryService>().GetEntity(
                                    new SmDictionary { Name = SystemCode.SM_V10.ToString(), TenantId = LoginUserInfo.TenantId, Value = AppSys.Instance.ProductCode }) as SmDictionary;
            var url = AppSys.Instance.AuthCode != "AUTH-CODE-PLACEHOLDER" ? tenant.Label : "";
            return url;
        }

        /// <summary>
        /// Copies a CC menu into a MenuView. index is post-incremented, so with the default -1 the
        /// view gets Index -1 and OrderNum "0", and with 4 it gets Index 4 and OrderNum "5". A null
        /// menu leaves menuv untouched.
        /// </summary>
        private void SetCCRetailMenu(CCMenu menu, MenuView menuv, int index = -1)
        {
            if (menu != null)
            {
                menuv.Id = menu.menuNo;
                menuv.Url = menu.url;
                menuv.Code = menu.code;
                menuv.SrcCode = menu.code;
                menuv.Name = menu.text;
                menuv.SupCode = "include";
                menuv.IsSub = false;
                menuv.Index = index++;
                menuv.IsCustomed = "1";
                if (menu.menuUserId != null)
                {
                    menuv.UserLevel = 1;
                }
                menuv.OrderNum = index.ToString();
                menuv.IsTop = false;
            }

        }
        /// <summary>
        /// Returns the retail version segment of the tenant's SM_V10 dictionary label, or the empty
        /// string under the tested version literal, for an empty label, when the retail right is
        /// missing or when the CC billing right is present.
        /// </summary>
        private string GetRetailVersion()
        {
            if (AppSys.Instance.Version == "V30.5P-Nightly")
            {
                return "";
            }
            SmDictionary smDic = new SmDictionary();
            smDic.Name = SystemCode.SM_V10.ToString();
            smDic.TenantId = LoginUserInfo.TenantId;
            smDic.Value = AppSys.Instance.ProductCode;
            IDictionaryQueryService dictionQueSer = BusinessHelper.GetService<IDictionaryQueryService>();
            ISmDictionary smDictionary = dictionQueSer.GetEntity(smDic);
            System.Data.DataTable funRight = PortalUtil.GetBusinessRight();
            bool blIsExistRetail = funRight.Select("fun_seccode='" + Global.BussRetailFunCode + "'").Any();
            bool blIsExistCCBilling = funRight.Select("fun_seccode='" + Global.BussCCBillingFunCode + "'").Any();
            string version = "";
            // The label is split on '|' and its second part returned, e.g. "A|B|C" gives "B"; a
            // non-empty label without '|' makes [1] throw.
            if (!string.IsNullOrEmpty(smDictionary.Label) && blIsExistRetail && !blIsExistCCBilling)
            {
                return version= smDictionary.Label.Split('|')[1];
            }
            return version;
        }
        /// <summary>
        /// False under the tested version literal, when either PortalUtil retail check fails, when
        /// GetRetailVersion is empty, or when the version contains CSPProductSN; true otherwise.
        /// This check is separate from PortalUtil.IsStartCCApp(), which AddNewRetailMenu and
        /// GetCCRelationMenu use.
        /// </summary>
        private bool IsStartCCApp()
        {
            if (AppSys.Instance.Version == "V30.5P-Nightly")
            {
                return false;
            }
            if (!(PortalUtil.IsStartB2BRetail() && PortalUtil.IsLanmeriaCloudRetail()))
            {
                return false;
            }
            var version=this.GetRetailVersion();        

            if(string.IsNullOrEmpty(version))
            {
                return false;
            }

            // Substring test: version "X1" contains CSPProductSN "X" and gives false, and an empty
            // CSPProductSN is contained in every string, which also gives false.
            if(version.Contains(AppSys.Instance.CSPProductSN))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True only when B2B retail is started, one of the two PortalUtil product checks holds,
        /// and PortalUtil.IsOpenB2CorBC() holds.
        /// </summary>
        private bool IsOpenBCRetail()
        {
            return PortalUtil.IsStartB2BRetail() && (PortalUtil.IsLanmeriaBC() || PortalUtil.IsLanmeriaNiubii()) && PortalUtil.IsOpenB2CorBC();
        }
        private bool IsStartTransport()
        {
            return PortalUtil.IsStartCTransport == 1;
        }

        private bool IsOpenXCBX()
        {
            return PortalUtil.IsOpenXCBX;
        }

        /// <summary>
        /// 判断指定的表是否从本地取
        /// </summary>
        public bool GetTable_MatchETag(params string[] tableNames)
        {
            // Compares the newest menu timestamp of the given tables with the first value of the
            // client's matchDate request header, ignoring case and surrounding spaces.
            string dataDate = this.GetETag(tableNames);
            string matchDate = Context.HttpRequest.ActionContext.Request.Headers.GetValues("matchDate").ToArray().FirstOrDefault();

            //都有认证的数据版本匹配，要继续 取下一层菜单
            if (string.Compare(dataDate.Trim(), matchDate.Trim(), true) == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Reads one table's menu timestamp from the SmDictionary entry whose name and value are
        /// both the table name, for the login tenant; returns null when PortalUtil.PortalMenuETag
        /// rejects the table or no entry or label exists.
        /// </summary>
        private string GetMenuETag(string tableName)
        {
            string dataDate = null;
            if (PortalUtil.PortalMenuETag(tableName))
            {
                // For the product code equal to that ReleaseEntity member the lookup uses
                // BPM_GZQ_V16 instead of the table name passed in.
                if (AppSys.Instance.ProductCode == ReleaseEntity.工作圈专业版.ToString())
                {
                    tableName = "BPM_GZQ_V16";
                }
                ISmDictionaryDAC dictionaryDAC = BusinessHelper.GetService<ISmDictionaryDAC>();
                SmDictionary smDictionary = dictionaryDAC.GetDictionaryInfo(tableName, tableName, LoginUserInfo.TenantId);
                // Double-quote characters are removed, so a stored value of "abc" with its quotes
                // becomes abc.
                dataDate = smDictionary == null ? null : smDictionary.Label == null ? null : smDictionary.Label.Replace(@"""", "");
                // Under the tested version literal the UFMenuTimestamp cookie value is appended;
                // with a null label this gives just the cookie value, since += treats a null
                // string as empty.
                if (AppSys.Instance.Version == "V30.5P-Nightly")
                {
                    dataDate += Context.HttpRequest.Cookies["UFMenuTimestamp"].Value;
                }
            }
            this.log.Info("菜单当前时间戳" + dataDate);
            return dataDate;
        }
        private string GetETag(params string[] tableNames)
        {
            // Keeps the non-null timestamps and picks the largest by default string ordering, not
            // by date; e.g. between "v2" and "v10" it picks "v2". With none found it falls back to
            // PortalUtil.DefalutMenuRights.
            List<string> list = new List<string>();
            foreach (string tableName in tableNames)
            {
                string dataDate = GetMenuETag(tableName);
                if (dataDate != null)
                {
                    list.Add(dataDate);
                }
            }
            //获取数据版本号
            return (list.Count == 0 ? null : list.Max()) ?? PortalUtil.DefalutMenuRights;
        }
        /// <summary>
        /// Reads the master ENABLETENANT setting: a first value of "1" means enabled and a missing
        /// setting means false, and IPowerMenuRight.EnableTenant gives the final answer from that
        /// flag.
        /// </summary>
        private bool EnableTenant
        {
            get
            {
                IPowerMenuRight _im = BusinessHelper.GetService<IPowerMenuRight>();
                Dictionary<string, string> d = Ufida.T.EAP.Portal.DAC.PortalBaseSetDAC.GetMasterBaseSetParam("ENABLETENANT");
                return _im.EnableTenant(d != null ? d.Values.First() == "1" : false);

            }
        }
        /// <summary>
        /// 获取系统号
        /// </summary>
        [AjaxPro.AjaxMethodAttribute()]
        public List<string> GetSysIds()
        {
            // Every edition gets "ALL"; the workgroup edition, flagged by IsWorkGroupEdition "1",
            // also gets "GZQ".
            if (AppSys.IsWorkGroupEdition == "1")
            {
                return new List<string>() { "ALL", "GZQ" };
            }
            else
            {
                return new List<string>() { "ALL" };
            }
        }

        /// <summary>
        /// 获取常用表格
        /// </summary>
        [AjaxPro.AjaxMethodAttribute()]
        public List<System.Array> GetOftenUseTable()
        {
            return (new Ufida.T.EAP.Portal.DAC.ShortcutDAC()).GetOftenUseTable();
        }

        /// <summary>
        /// 保存历史打开记录
        /// </summary>
        [AjaxPro.AjaxMethodAttribute()]
        public bool InsertHistroy(string url, string text, string code)
        {
            return (new Ufida.T.EAP.Portal.DAC.HistroyDAC()).InsertHistroy(url, text, code);
        }
        [AjaxPro.AjaxMethodAttribute()]
        public List<System.Array> GetHistroyTable()
        {
            return (new Ufida.T.EAP.Portal.DAC.HistroyDAC()).GetHistroyTable();
        }
        [AjaxPro.AjaxMethod]
        public bool HasUnReadMessage()
        {
            IMessageManager msgManager = ServiceFactory.GetService<IMessageManager>();
            bool flag = true;
            msgManager.CheckReceiverId((int)GZQMessage.Todo_UP, ref flag);
            return flag;
        }

        /// <summary>
        /// The result is only 0 or 1: the same ref flag as HasUnReadMessage, with false mapped to 0
        /// and true to 1.
        /// </summary>
        [AjaxPro.AjaxMethod]
        public int GetUnReadMsgCount()
        {
            IMessageManager msgManager = ServiceFactory.GetService<IMessageManager>();
            bool flag = true;
            msgManager.CheckReceiverId((int)GZQMessage.Todo_UP, ref flag);
            return flag == false ? 0 : 1;
        }
        /// <summary>
        /// Fills an SSOClient from the process licence data and the global SSO endpoints, applies
        /// for a token and returns its autoLoginUrl. A null fromApp falls back to
        /// AppSys.Instance.FromApp; an empty string is passed through as is.
        /// </summary>
        [AjaxPro.AjaxMethod]
        public string SSOGetAutoLoginUrl(string fromApp)
        {
            var client = new SSOClient(true);
            client.AccountNumber = AppSys.Instance.Account;
            client.AppCode = fromApp != null ? fromApp : AppSys.Instance.FromApp;
            client.CardNumber = PortalUtil.GetCardNumber();
            client.CSPCode = AppSys.Instance.CSPProductSN;
            client.Domain = AppSys.Instance.ProductCode;
            client.GUID = AppSys.Instance.ActivateGUID;
            client.ProductSN = AppSys.Instance.ProductID;
            client.Version = AppSys.Instance.Version;
            client.SubVersion = AppSys.Instance.SubVersion;
            client.LogAccess = PortalUtil.IsRecordAccessWorkGroup;

            client.TokenServerUri = GlobalValues.TokenServerUri;
            // The authorize service URI is composed by WebHelper.RenderServerUri from the
            // configured address-port setting, service address and port.
            client.AuthorizeService = WebHelper.RenderServerUri(GlobalValues.Instance.SSOSAddressPort, GlobalValues.Instance.SSOServiceAddr,
                GlobalValues.Instance.SSOServicePort);
            client.AuthorizeMethod = GlobalValues.Instance.SSOAuthorizeOp;

            LoggingService.GetLogger("GZQ.SSOClient").Info("注入参数完成");

            var token = client.SSOApplyToken();
            return token.autoLoginUrl;
        }
        /// <summary>
        /// Declares read-write session access on the attribute; builds the login URL from the
        /// current user's mobile number through GZQUtil.GetCspUserLoginUrlCore.
        /// </summary>
        [AjaxPro.AjaxMethod(AjaxPro.HttpSessionStateRequirement.ReadWrite)]
        public string GetLanmeriaPayUrl()
        {
            string mobile = Ufida.T.EAP.Portal.UIP.PortalUtil.GetCurrentMobile(Ufida.T.EAP.Portal.Interface.LoginUserInfo.UserId);
            return GZQUtil.GetCspUserLoginUrlCore(mobile, null);
        }

        /// <summary>
        /// 获取机构名称列表
        /// type:"ChannelOrg"表示渠道机构标识
        /// result:Code-获取机构创建人员返回码；Info-机构名称列表，SubInfo-机构标识列表；
        ///        type=0,1,2时切换机构标识列表，type=ChannelOrg时渠道机构标识列表
        ///        ACT1,ACT2,ACT3用来标识机构创建人员的微商城绑定情况
        /// </summary>
        [AjaxPro.AjaxMethod]
        public string GetOrgNameInfos()
        {
            // Fills a fresh dictionary with PortalHelper.GetAccountOrganization and returns it
            // serialized by Json.NET.
            Dictionary<string, object> result = new Dictionary<string, object>();
            PortalHelper.GetAccountOrganization(result);
            return JsonConvert.SerializeObject(result);
        }

        /// <summary>
        /// 获取权限信息
        /// </summary>
        /// <param name="result"></param>
        /// <param name="containsRegisterCode"></param>
        /// <param name="containsChannelAuthCode"></param>
        /// <param name="cspNoIdentify"></param>
        /// <param name="identify"></param>
        private void GetSolutionCode(Dictionary<string, object> result, bool containsRegisterCode, bool containsChannelAuthCode, string cspNoIdentify, string identify)
        {
            // Writes IsHasAuthCode, IsShowXCRM, and at most one SolutionCode with its AUTHCODE
            // into result. AUTHCODE is copied from result's CSP_<number> entries, so result must
            // already hold them, as GetAuthInfos arranges through GetAccountOrganization, or the
            // indexer throws.
            var isHasAuthCode = new List<bool>();
            var authCode = new BasePrivilege().GetPortalAuthCode();
            // IsHasAuthCode is set only when the portal has auth codes; it is true when any of
            // them is held for identify. With no codes the key is left out.
            if (authCode != null && authCode.Length > 0)
            {
                foreach (var item in authCode)
                {
                    isHasAuthCode.Add(this.FunctionAuthService.HasAuthCodeByIdentify(item, identify));
                }
                if (isHasAuthCode.Contains(true))
                {
                    result["IsHasAuthCode"] = true;
                    result["AUTHCODE"] = result["CSP_" + (int)CspType.AccInvoice];
                }
                else
                {
                    result["IsHasAuthCode"] = false;
                }
            }
            bool containsXCRM = this.FunctionAuthService.ContainsXCRM();
            // XCRM is shown only at or below ExpireUse in LicenseMode's byte order and when the
            // service reports XCRM.
            result["IsShowXCRM"] = AppSys.Instance.Mode <= (byte)LicenseMode.ExpireUse && containsXCRM;
            // The branches are tried in order and at most one runs. With containsRegisterCode
            // true, any mode at or above ExpireUse takes this first branch, so later branches that
            // also need containsRegisterCode are reached only for modes below ExpireUse.
            if (AppSys.Instance.Mode >= (byte)LicenseMode.ExpireUse && containsRegisterCode)
            {
                result["SolutionCode"] = FuncLogin.FunGetPhoneStoreDateUri(true);
            }
            else if (AppSys.Instance.Mode <= (byte)LicenseMode.ExpireUse && containsChannelAuthCode)
            {
                result["SolutionCode"] = FuncLogin.FunGetPhoneStoreDateUri(false, LanmeriaPayOpenFrom.freeuser_bubble);
            }
            else if (AppSys.Instance.Mode == (byte)LicenseMode.Free && containsRegisterCode)
            {
                result["SolutionCode"] = FuncLogin.FunGetPhoneStoreDateUri(true, LanmeriaPayOpenFrom.maintance_code);
            }
            else if (AppSys.Instance.Mode >= (byte)LicenseMode.ToB && containsRegisterCode && PortalUtil.EnableCloudMarketing)
            {
                // The cloud marketing branch calls the requestCloudOperateCardUsingData web method
                // with identify, 2 and an empty string; AUTHCODE then comes from the Xlanmeria CSP
                // entry when XCRM is present, else from the LanmeriaPay entry.
                var solution = CallWebService("requestCloudOperateCardUsingData", new object[] { identify, 2, "" });
                result["SolutionCode"] = solution;
                result["AUTHCODE"] = containsXCRM ? result["CSP_" + (int)CspType.Xlanmeria] : result["CSP_" + (int)CspType.LanmeriaPay];
            }
            else if (cspNoIdentify != null && this.FunctionAuthService.ContainMallRegisterAuthCode())
            {
                // Reached only when cspNoIdentify is non-null and a mall register code exists;
                // RequestStoreMallCloudBill receives identify and the tenant id.
                var auth = CallWebService("RequestStoreMallCloudBill", new object[] { identify, LoginUserInfo.TenantId });
                result["SolutionCode"] = auth;
                result["AUTHCODE"] = containsXCRM ? result["CSP_" + (int)CspType.B2BMall] : result["CSP_" + (int)CspType.LanmeriaPay];
            }
        }

        /// <summary>
        /// 获取授权信息
        /// </summary>
        [AjaxPro.AjaxMethod]
        public string GetAuthInfos()
        {
            // Gathers the organization data first because GetSolutionCode reads the CSP_ entries
            // that GetAccountOrganization places in the same dictionary; the combined dictionary
            // is returned as JSON.
            Dictionary<string, object> attachment = new Dictionary<string, object>();
            PortalHelper.GetAccountOrganization(attachment);
            ILogining logining = this.FunctionAuthService.GetLogining();
            string authCodeName = logining.AuthCode;
            // A register code counts only when the intelligent start flag is 0 or the login's auth
            // code name starts with SMABI.
            bool containsRegisterCode = this.FunctionAuthService.ContainRegisterAuthCode() && (AppSys.Instance.StartIntelligent == 0 || authCodeName.StartsWith("SMABI"));
            bool containsChannelAuthCode = this.FunctionAuthService.ContainsChannelAuthCode();
            string cspNoIdentify = this.FunctionAuthService.CspNoIdentifyValue();
            // identify is the login's mobile value and is what GetSolutionCode passes to the auth
            // and web-service checks.
            string identify = this.FunctionAuthService.GetLogining().Moblie;
            GetSolutionCode(attachment, containsRegisterCode, containsChannelAuthCode, cspNoIdentify, identify);
            return JsonConvert.SerializeObject(attachment); ;
        }
        /// <summary>
        /// 客服中心跳转地址获取
        /// </summary>
        [AjaxPro.AjaxMethodAttribute()]
        public string GetSupportUrlParams()
        {
            // Returns the product ids opened for the current auth code and user, joined with "||"
            // and HTML-encoded, e.g. ids "a" and "b" give "a||b". cspProdSN is the login ProductSN
            // and the CSP product SN joined by '|'.
            var supportService = ServiceFactory.GetService<IHelpCenterAppSvc>();
            string cspProdSN = LoginUserInfo.ProductSN + "|" + AppSys.Instance.CSPProductSN;
            var productIDs = supportService.GetOpenedProductIDs(AppSys.Instance.AuthCode, PortalUtil.GetCspUserIdentify(), cspProdSN);
            string apps = string.Join(@"||", productIDs.ToArray());
            return HttpUtility.HtmlEncode(apps);
        }

        //销易的判断逻辑
        private string GetExpireTipForCloud(DateTime expireDate, out int restDays)
        {
            // restDays is the whole-day gap from today to the expiry date, negative once it has
            // passed; times of day are ignored.
            var now = DateTime.Now.Date;
            restDays = (int)expireDate.Date.Subtract(now).TotalDays;
            string expireTip = null;
            string cspProdSN = LoginUserInfo.ProductSN + "|" + AppSys.Instance.CSPProductSN;
            // The forbid date is tested first, so when it equals the expiry date as well the plain
            // expired message wins.
            if (PortalUtil.CloudValidateForbidDate == expireDate)
            {
                expireTip = "您的账套已到期";
            }
            else if (PortalUtil.CloudValidateExpireDate == expireDate)
            {
                // buyCount is the number of opened products; none gives the no-trial message
                // whatever the dates.
                var buyCount = (PortalUtil.GetContainer().Resolve<IHelpCenterAppSvc>()).GetOpenedProductIDs(LoginUserInfo.AuthCode, PortalUtil.GetCspUserIdentify(), cspProdSN).Count;
                if (buyCount == 0)
                {
                    expireTip = "您的账套尚未有试用产品";
                }
                else
                {
                    // From 7 days before the date through the date itself the remaining days are
                    // shown, with 0 displayed as 1. Past it, with ForbidDays 15, restDays -3 gives
                    // the retention message and -20 the no-longer-usable one; restDays above 7
                    // leaves the tip null.
                    if (restDays <= 7 && restDays >= 0)
                    {
                        expireTip = "您的试用期剩余" + (restDays == 0 ? 1 : restDays) + "天";
                    }
                    else if (restDays < 0 && (int)Math.Abs(restDays) <= AppSys.Instance.ForbidDays)
                    {
                        expireTip = "您的账套已到期，到期后保留" + AppSys.Instance.ForbidDays + "天续费的机会";
                    }
                    else if (restDays < 0 && Math.Abs(restDays) > AppSys.Instance.ForbidDays)
                    {
                        expireTip = "您的账套已到期，超过" + AppSys.Instance.ForbidDays + "天后不能再操作";
                    }
                }
            }
            return expireTip;
        }
        /// <summary>
        /// Builds the expiry data for the client through PortalUtil.RemoteMethodInvoke. Imported
        /// licences get plain false instead of a dictionary, so the client must handle both shapes.
        /// </summary>
        [AjaxPro.AjaxMethodAttribute()]
        public object GetCloudExpireTip()
        {
            if (AppSys.Instance.LicInfo.FromImport)
                return false;

            Func<object> GetExpireTip = () =>
            {
                var result = new Dictionary<string, object>();
                int restDays = 10000;
                var localValidate = AppSys.Instance.ForbidDateToDateString;
                // The date given to GetExpireTipForCloud is read from the same property its second
                // check compares against, so that branch applies unless the forbid date is also
                // equal.
                DateTime cloudValidate = (DateTime)PortalUtil.CloudValidateExpireDate;
                string expireTip = GetExpireTipForCloud(cloudValidate, out restDays); 
                
                result["localValidate"] = localValidate;
                result["cloudValidate"] = cloudValidate;
                result["cloudrestDays"] = restDays;
                result["cloudexpireTip"] = expireTip == null ? "" : expireTip;

                result["forbidDateToDays"] = AppSys.Instance.ForbidDateToDays;
                result["forbidDays"] = AppSys.Instance.ForbidDays;
                // splitLine is a fixed separator string sent to the client with the rest of the
                // data.
                result["splitLine"] = "!~!";
                result["handleFrozenType"] = AppSys.Instance.HandleFrozenType;                
                // forbidHandler is the GZQUtil.SSOGetToken result for the #!handleforbid target of
                // MySystem.FormSoftMarket.
                var handle = GZQUtil.SSOGetToken("#!handleforbid", "MySystem.FormSoftMarket");
                result["forbidHandler"] = handle;
                return result;
            };

            return PortalUtil.RemoteMethodInvoke("Portal.GetCloudExpireTip", GetExpireTip);
        }


        /// <summary>
        /// Stores "closed" under CloudExpireTip for the current user; nothing in this class reads
        /// it back.
        /// </summary>
        [AjaxPro.AjaxMethodAttribute()]
        public string CloseExpireTip()
        {
            var option = new UserOption();
            option.SetOptionInfo(LoginUserInfo.UserId, "CloudExpireTip", "closed");
            return "Success";
        }
        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="s">原字符</param>
        /// <returns>MD5加密字符</returns>
        private string GettMD5(string s)
        {
            // Hashes AppSys.Instance.MacAddr followed by s, as UTF-8, with MD5 and returns 32
            // lowercase hex characters, so the same input on a machine with another MacAddr gives
            // another result.
            string str = AppSys.Instance.MacAddr + s;
            MD5 _MD5 = MD5.Create();
            byte[] byt1 = Encoding.UTF8.GetBytes(str), byt2 = _MD5.ComputeHash(byt1);
            return BitConverter.ToString(byt2).Replace("-", "").ToLower();

        }
        /// <summary>
        /// 通过url获取taskid
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private string GetTaskIDByUrl(string url)
        {
            // Null or empty URLs give the empty string; otherwise only the part after the last '/'
            // is hashed, e.g. "a/b/c.aspx" hashes "c.aspx" with GettMD5's prefix, and a URL ending
            // in '/' hashes the empty segment.
            if (string.IsNullOrEmpty(url))
                return "";

            var arr = url.Split('/');
            string tempUrl = arr[arr.Length - 1];
            return this.GettMD5(tempUrl);

        }
        /// <summary>
        /// Builds the binding record from process licence data; AccountName is RegisterNumber
        /// followed by Account in parentheses, e.g. "R1(A2)".
        /// </summary>
        private ExternalAccountBindingDTO GetOriginalDTO() {
            return new ExternalAccountBindingDTO
            {
                AccountName = AppSys.Instance.RegisterNumber + "(" + AppSys.Instance.Account + ")",
                ExternalAccountType = ExternalAccountType.YouKeJia,
                ExternalUserID = AppSys.Instance.CPIdentify,
                ExternalAccountNum = AppSys.Instance.CPAuthCode
            };
        }

        [AjaxPro.AjaxMethodAttribute()]
        public void CloudUserLogout(string identify, string authCode)
        {
            this.log.Debug("Portal: CloudUserLogout执行：" + System.Environment.NewLine + "identify:" + identify);

            // The updateCustomererid web method receives identify and authCode; its reply node
            // must be non-null, since InnerXml is read from it for the log.
            XmlNode result=CallWebService("updateCustomererid", new object[] { identify, authCode });
            this.log.Debug("Portal: CloudUserLogout返回结果：" + result.InnerXml);
        }

        /// <summary>
        /// 获取指定用户、指定父菜单向导图文件是否启用
        /// </summary>
        [AjaxPro.AjaxMethodAttribute()]
        public bool GetUserWizard(string code, string pcode)
        {
            return (new QuickWizard()).HasWizard(code, pcode);
        }
        /// <summary>
        /// 查询当前用户所有的guid向导引导菜单
        /// </summary>
        /// <returns>按向导编码分组的文本内容</returns>
        [AjaxPro.AjaxMethodAttribute()]
        public string GetUserAllWizard()
        {
            // Returns a JSON object keyed by wizard code, each value holding only the wizard text
            // under "text"; two wizards with the same code make Dictionary.Add throw.
            List<Dictionary<string, object>> unableWizards = (new QuickWizard()).GetAllWizard();
            Dictionary<string, object> temp;
            Dictionary<string, Dictionary<string, string>> result = new Dictionary<string, Dictionary<string, string>>(unableWizards.Count);
            for (int i = 0; i < unableWizards.Count; i++)
            {
                temp = unableWizards[i];
                result.Add((string)temp["code"],
                    new Dictionary<string, string>() { { "text", (string)temp["text"] } });
            }
            this.log.Debug("Portal: GetUserAllWizard返回参数：" + JsonHelper.ToJson(result));

            return JsonHelper.ToJson(result);

        }

        /// <summary>
        /// 设置指定用户、指定父菜单向导图文件状态
        /// </summary>
        [AjaxPro.AjaxMethodAttribute()]
        public bool SaveUserWizard(string code, string pcode, int isShow)
        {
            return (new QuickWizard()).SetWizard(code, pcode, isShow);

        }

        [AjaxPro.AjaxMethodAttribute()]
        public string GetMenuVisibilityByCode(string codes)
        {
            // When PortalUtil.Version equals MODE_V30_5P_Nightly, a request for E0703 is answered
            // by running GetMenuVisibleAction for E0703 and then E09020101 and concatenating the
            // two results as text; every other request goes to the portal cache.
            if (PortalUtil.Version == AppSys.Instance.MODE_V30_5P_Nightly)
            {
                var code1 = "E0703";
                var code2 = "E09020101";
                if (codes == code1)
                {
                    var action = new Ufida.T.EAP.Portal.Application.GetMenuVisibleAction()
                    {
                        MenuCode = ""
                    };
                    action.MenuCode = code1;
                    var result1 = action.Execute();
                    result1 = action.Execute();
                    action.MenuCode = code2;
                    var result2 = action.Execute();
                    result2 = action.Execute();
                    return "" + result1 + result2;
                }
            }

            // The cache is queried with a MenuVisibilityCacheBO whose QUERYCODE is the codes
            // string as received.
            var cache = PortalUtil.GetPortalCache();
            return cache.Get(new MenuVisibilityCacheBO() { QUERYCODE = codes });
        }
        [AjaxPro.AjaxMethodAttribute()]
        public string GetTufoMenuByCode(List<string> codeList)
        {
            return (new Ufida.T.EAP.Portal.DAC.TufoCloudBillManageDAC()).GetTufoMenuByCode(codeList);
        }
        /// <summary>
        /// Collects the client settings for the FuBao pages into one dictionary and returns it as
        /// JSON; values come from licence data, the PortalUtil and GZQUtil helpers, and the buy
        /// info for product "1064".
        /// </summary>
        [AjaxPro.AjaxMethodAttribute()]
        public object GetFuBaoArguemnts()
        {
            var bottomSet = ServiceFactory.GetService<Ufida.T.EAP.Content.Bottom.Interface.ICDBottomSet>();
            var buyInfo = bottomSet.GetProductBuyInfo("1064");

            var infoList = PortalUtil.getFbCommonArguments();
            string gatewayPath = infoList.Item3;
            string payGatewayPath = infoList.Item4;
            var uIPlusCSPUrl = GZQUtil.GetLoginCspUrl(GZQUtil.GetCspUserIdentify());
            var SolutionType = PortalUtil.GetSystemSolution();
            
            var b2bSourceExterData = PortalUtil.CSPAccountUser;
            var fubaoKey = Ufida.T.EAP.App.AppSys.FuBaoPlatKey;
            // isUserAllowedToOpenB2B is fixed to false, and isEnterpriceEdition is true only when
            // GetNewBoostEditionFlag() returns 2; cspHost is empty whenever CSPProductSN is empty.
            var dic = new Dictionary<string, object>() { {"host",UrlUtils.GetHostUrl()},
                { "ecsHostUrl", PortalUtil.ECSHostUrl },
                { "ecsPath", "/webhost/ecs/iuap-ecs/"},
                { "isShowFuBaoLogo", (AppSys.Instance.FromApp == ProductManagement.APP_FROM_APP_B2BRETAIL && ProductManagement.VERSION_TYPE_PERSONAL != PortalUtil.getVersionType()) },
                { "payGatewayPath", payGatewayPath },
                { "gatewayPath", gatewayPath },
                { "b2bBillMetaBasePath", WebUtils.TP_RetailBillMeta_Uri },
                { "activedLanmeriaPayBind", buyInfo.LanmeriaPay == 1 },
                { "newuserOptionsOpen", GZQUtil.GetBoolConfig("NewUserFlow") },

                { "b2bHostUrl", PortalUtil.GetB2BHostUrl() },
                { "isToC", ProductManagement.ToC.Contains(AppSys.Instance.FromApp) },
                { "showB2cFrame", PortalUtil.IRB(PortalUtil.bc_SolutionSystemId)&&PortalUtil.IsLanmeriaBC()},
                { "isUserAllowedToOpenB2B", false },
                { "isTrail",GZQUtil.IsTrialMenu(APPName.FUBAO_PLATFORM) },
                { "isEnterpriceEdition", GZQUtil.GetNewBoostEditionFlag()==2?true:false }, { "solutionType", SolutionType },
                { "cspHost", (AppSys.Instance.CSPProductSN == "") ? "" : (PortalUtil.GZQCommHost+PortalUtil.GZQCommPath) },
                { "iuapPortalBasePath",WebUtils.Portal_Saas_Uri_Encode},
                { "version" ,PortalUtil.Version},
                { "onlinenewversion" ,PortalUtil.OnlineNewVersion},
                { "p2p2", AppSys.Instance.AliasProductSN + "|" + AppSys.Instance.CSPProductSN},
                { "newTry" ,Ufida.T.EAP.App.AppSys.Instance.StartIntelligent == 1? PortalUtil.NewTry:"0"},
                { "onlineNewVersionTime" ,PortalUtil.OnlineNewVersionTime},
                { "isAdmin",PortalUtil.IsAdminUser},
                { "isMall" ,AppSys.Instance.FromApp == AppSys.FROM_APP_B2B},
                { "fubaoKey" ,fubaoKey},
                { "isMallAdmin",AppSys.Instance.AppVersionType == AppSys.MSG_RETAIL_MALL},
                { "isExchange",ProductManagement.IS_EXCHANGE_RATE.Equals("1")},
                { "ExportExcelOperate",AppSys.Instance.IsChannelRetailRelated()},
                { "exportBPMOperate", !AppSys.Instance.IsRetail() },//除开零售类的都开放导出
                { "UIPlusCSPUserLoginUrl", uIPlusCSPUrl },
                { "regUserAccountCode", b2bSourceExterData == null?"unloginUser":b2bSourceExterData.AccountCode },
                { "regUserOrgCode", b2bSourceExterData == null?"unloginOrg":b2bSourceExterData.OrgCode }               
            };
            // productType is present only when IsStartEMobile is "1"; otherwise the key is absent
            // rather than empty.
            if (GZQUtil.IsStartEMobile=="1")
            {
                dic["productType"] = "3g";
            }
            dic["CLOUD_DOC_ET_MAC"] = PortalUtil.GetMacAddress();
            dic["CLOUD_DOC_ET_APP_VER"] = PortalUtil.getAppVersion(PortalUtil.Ver);
            // GetLoginTenant is called once per key. Null lookups become the empty string, except
            // Xplussetup, which becomes an empty array, CloudSyncRunEvn, which becomes "2", and
            // Cloudtenanttypes, which becomes "0".
            dic.Add("MenuTenantAppRelationId", PortalUtil.GetLoginTenant()?.MenuTenantAppRelationId?? "");
            dic.Add("MenuTenantId", PortalUtil.GetLoginTenant()?.MenuTenantId ?? "");
            dic.Add("MainTenantId", PortalUtil.GetLoginTenant()?.TenantId ?? "");
            dic.Add("Dspurl", PortalUtil.GetDspUrl() ?? "");
            dic.Add("USPUrl", PortalUtil.GetConfigByName("USP_URL") ?? "");
            dic.Add("Xplussetup", Ufida.T.EAP.App.PortalSetup.GetXplusSetUp ?? new object[] { });
            dic.Add("CloudSyncRunEvn", PortalUtil.GetCloudSyncRunEvn() ?? "2");
            dic.Add("CloudFunApiUrl", Ufida.T.EAP.App.PortalSetup.GetCloudFunApiUrl ?? "");
            dic.Add("GetLoginIdentify", PortalUtil.GetCspUserIdentify() ?? "");
            dic.Add("OperateUDHPRelationValue", UDHPUtil.GetSourceConnValue() ?? "");
            dic.Add("YKJAppId", PortalUtil.GetConfigByName("YKJAPPID") ?? "");
            dic.Add("Cloudtenanttypes", PortalUtil.Cloudtenanttypes ?? "0");
            dic.Add("isOpenCC", !PortalUtil.CreateRetailDemo);
            dic.Add("showDataMigration", PortalUtil.GetShowDataMigration());
            return JsonHelper.ToJson(dic);
        }
        /// <summary>
        /// Returns the MacAddress of the first IP-enabled adapter in
        /// Win32_NetworkAdapterConfiguration through WMI, the empty string when none is IP-enabled,
        /// and "unknow" when any step throws.
        /// </summary>
        private string GetMacAddress()
        {
            try
            {
                //获取网卡硬件地址 
                string mac = "";
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    if ((bool)mo["IPEnabled"] == true)
                    {
                        mac = mo["MacAddress"].ToString();
                        break;
                    }
                }
                moc = null;
                mc = null;
                return mac;
            }
            catch
            {
                return "unknow";
            }
        }

        /// <summary>
        /// AES (Rijndael with its default 128-bit block) in ECB mode with PKCS7 padding, output as
        /// Base64; null or empty input returns null. The UTF-8 bytes of key must number 16, 24 or
        /// 32 or setting Key throws. E.g. "abc" pads to one 16-byte block and comes out as 24
        /// Base64 characters.
        /// </summary>
        private string AesEncrypt(string str, string key)
        {
            if (string.IsNullOrEmpty(str)) return null;
            byte[] toEncryptArray = System.Text.Encoding.UTF8.GetBytes(str);

            RijndaelManaged rm = new RijndaelManaged
            {
                Key = System.Text.Encoding.UTF8.GetBytes(key),
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };

            ICryptoTransform cTransform = rm.CreateEncryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        /// <summary>
        /// Gets the user's custom logo; a null result or a status other than "0" is replaced by
        /// status "0" with no logo. A non-empty logo is written under Global.BaseDir as
        /// UI.TPBill\images\logo.png and the URL replaced by its relative path; otherwise the
        /// default logo path is returned.
        /// </summary>
        [AjaxPro.AjaxMethod]
        public PortalLogoData getPortalLogo()
        {
            var context = BusinessHelper.GetService<ICustomLogoBetaRightService>();

            var result = context.GetUserCustomLogoData();
            if (result == null || result.status != "0")
            {
                result = new PortalLogoData()
                {
                    status = "0",

                    logoUrl = ""
                };
            }
            if (!string.IsNullOrEmpty(result.logoUrl))
            {
                this.Base64StringToImage(result.logoUrl, result.ImgType, Global.BaseDir + "UI.TPBill\\images\\logo.png");
                result.logoUrl = "TPBill/images/logo.png";
            }
            else
            {
                result.logoUrl = "images/lanmeriaLogo.png";
            }

            return result;
        }

        /// <summary>
        /// base64编码的文本转为图片
        /// </summary>
        /// <param name="strbase64">base64编码的图片内容</param>
        /// <param name="filePath">图片存放路径</param>
        protected void Base64StringToImage(string strbase64, string imgType, string filePath)
        {
            // Type "3" writes nothing. Type "2" expects a data URI, keeps the part after its first
            // comma and saves with .svg instead of .png; other types are decoded directly.
            // Decoding and file errors are swallowed, and File.Create overwrites an existing file.
            try
            {
                if (imgType != "3")
                {
                    if (imgType == "2")
                    {
                        strbase64 = strbase64.Split(',')[1];
                        filePath = filePath.Replace(".png", ".svg");
                    }
                    var bytes = Convert.FromBase64String(strbase64);
                    var sw = File.Create(filePath);
                    sw.Write(bytes, 0, bytes.Count());
                    sw.Flush();
                    sw.Close();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Builds {funid, canuse}. The id is CSPProductSN plus 0031 for "cashier" and 0013
        /// otherwise, or "1" when PortalUtil.Version equals MODE_V30_5P_Nightly. canuse uses join
        /// type "C" only for the id "CC0031", i.e. CSPProductSN "CC" with "cashier"; every other
        /// id, "1" included, uses "B".
        /// </summary>
        [AjaxPro.AjaxMethod]
        public string GetFunctionEnable(string strfun)
        {
            string strcode = "";
            if (PortalUtil.Version == AppSys.Instance.MODE_V30_5P_Nightly)
            {
                if (strfun == "cashier")
                {
                    strcode = "1";
                }
                else
                {
                    strcode = "1";
                }
            }
            else
            {
                if (strfun == "cashier")
                {
                    strcode = PortalUtil.CSPProductSN + "0031";
                }
                else
                {
                    strcode = PortalUtil.CSPProductSN + "0013";
                }
            }
            Dictionary<string, string> dic = new Dictionary<string, string>();

            dic.Add("funid", strcode);
            if (strcode == "CC0031")
            {
                dic.Add("canuse", (PortalUtil.joinCcType("C") ? "1" : "0"));
            }
            else
            {
                dic.Add("canuse", (PortalUtil.joinCcType("B") ? "1" : "0"));
            }
            return JsonHelper.ToJson(dic);
        }

        [AjaxPro.AjaxMethod]
        public string GetBigDataUrl()
        {
            // A null or empty BIGDATA_URL is sent as the JSON string "", never as null.
            var bigDataUrl = PortalUtil.BIGDATA_URL;

            if (String.IsNullOrEmpty(bigDataUrl))
            {
                bigDataUrl = "";
            }

            return JsonHelper.ToJson(bigDataUrl);
        }

        /// <summary>
        /// Reports isShow from Global.IsShowGoodsChoiceTips and markStatus setCloud or unsetCloud.
        /// markStatus is setCloud when the session value for the tips key is non-empty, as
        /// SetUserClickTips leaves it; otherwise PortalUtil.IR decides. The status is also stored
        /// on Global.GoodsChoiceTipsIsUserClicked.
        /// </summary>
        [AjaxPro.AjaxMethod]
        public string GetGoodsChoiceTips()
        {
            IUserOption sessionService = BusinessHelper.GetService<IUserOption>();
            String retVal = sessionService.GetSessionInfo(LoginUserInfo.UserId, (Ufida.T.EAP.Portal.DAC.GoodsChoiceTipsDAC.GoodsChoiceTips));
            bool isUserClicked = string.IsNullOrEmpty(retVal) ? PortalUtil.IR((Ufida.T.EAP.Portal.DAC.GoodsChoiceTipsDAC.GoodsChoiceTips)) : true;

            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("isShow", Global.IsShowGoodsChoiceTips ? "1" : "0");
            Global.GoodsChoiceTipsIsUserClicked = isUserClicked ? "setCloud" : "unsetCloud";
            dic.Add("markStatus", Global.GoodsChoiceTipsIsUserClicked);
            return JsonHelper.ToJson(dic);
        }

        /// <summary>
        /// Sets the session value to "true", after which GetGoodsChoiceTips reports setCloud
        /// without consulting PortalUtil.IR.
        /// </summary>
        [AjaxPro.AjaxMethod]
        public void SetUserClickTips()
        {
            IUserOption sessionService = BusinessHelper.GetService<IUserOption>();
            sessionService.SetSessionInfo(LoginUserInfo.UserId, Ufida.T.EAP.Portal.DAC.GoodsChoiceTipsDAC.GoodsChoiceTips, "true");
        }

        /// <summary>
        /// Returns {"show": "1" or "0"}. An empty option is filled with PortalUtil.IR on the
        /// goods-choice key and saved, so later calls read the stored value; a stored value other
        /// than "1" means hidden.
        /// </summary>
        [AjaxPro.AjaxMethod]
        public string GetUserFubaoSetting()
        {
            bool isShow = false;
            IUserOption sessionService = BusinessHelper.GetService<IUserOption>();
            string result = sessionService.GetOptionInfo(PortalUtil.FubaoPlatEntry);
            if (string.IsNullOrEmpty(result))//无记录或查询异常时都设置为默认值
            {
                isShow = PortalUtil.IR(Ufida.T.EAP.Portal.DAC.GoodsChoiceTipsDAC.GoodsChoiceTips);
                sessionService.SetOptionInfo(PortalUtil.FubaoPlatEntry, isShow ? "1" : "0");
            }
            else
            {
                isShow = result == "1" ? true : false;
            }

            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("show", isShow ? "1" : "0");
            return JsonHelper.ToJson(dic);
        }
        /// <summary>
        /// Any value but 1 stores "0"; the result is always true.
        /// </summary>
        [AjaxPro.AjaxMethod]
        public bool SetUserFubaoSetting(int isShow)
        {
            IUserOption sessionService = BusinessHelper.GetService<IUserOption>();
            sessionService.SetOptionInfo(PortalUtil.FubaoPlatEntry, isShow == 1 ? "1" : "0");
            return true;
        }

        /// <summary>
        /// 订购信息提示
        /// </summary>
        [AjaxPro.AjaxMethodAttribute()]
        public object RefreshOrderCompanyInfo()
        {
            // Returns the order clauses or null. The mock path applies only to non-imported
            // licences when PortalUtil.Version equals MODE_V30_5P_Nightly. The cloud order table's
            // first row supplies the clause user and an expiry date; any exception yields null, as
            // do an empty table and a blank user.
            try
            {
                if (!Ufida.T.EAP.App.AppSys.Instance.LicInfo.FromImport)
                {
                    if (Ufida.T.EAP.Portal.UIP.PortalUtil.Version == AppSys.Instance.MODE_V30_5P_Nightly)
                    {
                        return this.MockClause();
                    }
                }
                FuncLogin login = new FuncLogin();
                IBCompany compInfo = BusinessHelper.GetService<IBCompany>();
                DataTable dt = compInfo.GetCloudOrderInfo(LoginUserInfo.Identify, LoginUserInfo.DigitalSignInfo.EmptyNumber);
                if (dt.Rows.Count == 0)
                {
                    return null;
                }
                var username = Convert.ToString(dt.Rows[0][CompanyInfoTableField.USERCLAUSE.Name]);
                DateTime dtm;
                // The login expiry date is updated only when USERDATE parses and is not
                // DateTime.MinValue, and this happens before the blank-user check, so it is kept
                // even when null is returned next.
                if (DateTime.TryParse(Convert.ToString(dt.Rows[0][CompanyInfoTableField.USERDATE.Name]), out dtm) &&
                    !dtm.Equals(DateTime.MinValue))
                {
                    LoginUserInfo.CloudValidateExpireDate = dtm;
                }
               
                if (string.IsNullOrWhiteSpace(username))
                {
                    return null;

                }
                var clause = login.GetClauseByUserId(username);

                // A buried-point event is recorded for each clause that is signed (signflag "1")
                // and has a new version (havenewversion 1); the clause list is returned either
                // way.
                foreach (var bObj in clause)
                {
                    if (Convert.ToString(bObj["signflag"]) == "1" && Convert.ToInt32(bObj["havenewversion"]) == 1)
                    {
                        PortalUtil.WriteMarkCoreBuriedPoint("MAIN_buy_clause", "show", username);
                    }
                }

                return clause;
            }
            catch (Exception exc)
            {
                return null;
            }
        }

        /// <summary>
        /// Runs the organization sync for the given mobile, then CloudLoginPurOrg, in that order;
        /// the result is always null.
        /// </summary>
        [AjaxPro.AjaxMethodAttribute()]
        public object SyncOrgToYKJ(string mobile)
        {
            YKJSyncOrgService.SyncOrg(mobile);

            YKJSyncOrgService.CloudLoginPurOrg();

            return null;
        }

        [AjaxPro.AjaxMethodAttribute()]
        public object CheckMobileBeforeSyncYKJ()
        {
            return YKJSyncOrgService.CheckMobileBeforeSyncYKJ();
        }

        [AjaxPro.AjaxMethodAttribute()]
        public object GetYKJSyncProgress()
        {
            return YKJSyncOrgService.GetYKJSyncProgress();
        }

        [AjaxPro.AjaxMethodAttribute()]
        public object GetTenantOpenedProducts()
        {
            return YKJSyncOrgService.GetTenantOpenedProducts();
        }

        [AjaxPro.AjaxMethodAttribute()]
        public object NotifyYKJFetchinigData()
        {
            YKJSyncOrgService.NotifyYKJFetchinigData();
            return null;
        }


        /// <summary>
        /// Returns the cloud-sync progress for the current account with a SuperAccountCallback
        /// value. The guest key is created empty when missing, but the local copy read before that
        /// is not reloaded, so on that call SuperAccountCallback is the empty string.
        /// </summary>
        [AjaxPro.AjaxMethodAttribute()]
        public object GetDataMigrationProcess()
        {
            var dicOpenToolGuide = GZQUtil.GetOptionInfo(GZQUtil.OpenToolGuideDataMigration, "");
            var dicSuperAccountHandled = PortalUtil.GetGuestInfo(GZQUtil.SuperAccountHandleWithDataMigration);

            if (dicSuperAccountHandled == null || dicSuperAccountHandled.ContainsKey(GZQUtil.SuperAccountHandleWithDataMigration) == false)
            {
                PortalUtil.SetGuestInfo(GZQUtil.SuperAccountHandleWithDataMigration, "");
            }

            var accountStr = GZQUtil.GetCurLoginAccount();

            // The sync user is activated before progress is read with GetProcess2.
            AccountCusCloudFact.ActiveCloudSyncUser(accountStr);

            var result = AccountCusCloudFact.GetProcess2(accountStr);

            result["SuperAccountCallback"] = dicSuperAccountHandled == null || !dicSuperAccountHandled.ContainsKey(GZQUtil.SuperAccountHandleWithDataMigration) ? "" : dicSuperAccountHandled[GZQUtil.SuperAccountHandleWithDataMigration];

            return result;
        }

        /// <summary>
        /// Sets the login account data on the cloud facade and runs the OA sync; on "Success" the
        /// CSP login URL is refreshed. Smart options are updated and clearLoginStatus of
        /// UIPlusService is called through WebHelper.InvokeWAS whatever the result, which is
        /// returned as is.
        /// </summary>
        [AjaxPro.AjaxMethodAttribute()]
        public object SyncGZQOA()
        {
            var platformProvider = CloudAccountUserFactory.GetCloudAccountFacade();
            platformProvider.SetAccountInfo(LoginUserInfo.Identify, LoginUserInfo.UpCRMAuthCode, LoginUserInfo.UpCRMProductSN, LoginUserInfo.TenantId);
            var result = platformProvider.SyncGZQOA();
            if (result == "Success")
            {
                PortalUtil.GetCspUserLoginUrl2(LoginUserInfo.Identify);
            }
            GZQUtil.UpdateSmartOptions();
            WebHelper.InvokeWAS(WebUtils.IUAP_EAP_PORTAL_PATH, typeof(UIPlusService), "clearLoginStatus");
            return result;
        }

        /// <summary>
        /// Runs exactly the same sequence as SyncGZQOA, including the facade's SyncGZQOA call.
        /// </summary>
        [AjaxPro.AjaxMethodAttribute()]
        public object SyncAppVersion()
        {
            var platformProvider = CloudAccountUserFactory.GetCloudAccountFacade();
            platformProvider.SetAccountInfo(LoginUserInfo.Identify, LoginUserInfo.UpCRMAuthCode, LoginUserInfo.UpCRMProductSN, LoginUserInfo.TenantId);
            var result = platformProvider.SyncGZQOA();
            if (result == "Success")
            {
                PortalUtil.GetCspUserLoginUrl2(LoginUserInfo.Identify);
            }
            GZQUtil.UpdateSmartOptions();
            WebHelper.InvokeWAS(WebUtils.IUAP_EAP_PORTAL_PATH, typeof(UIPlusService), "clearLoginStatus");
            return result;
        }

        [AjaxPro.AjaxMethodAttribute()]
        public object GetSyncGZQOAProcess()
        {
            return AccountCusCloudFact.GetSyncGZQOAProcessData();
        }

        [AjaxPro.AjaxMethodAttribute()]
        public object GetSyncGZQComplete()
        {
            return WorkCircle.Common.Helper.SuperAccountHelper.GetSuperAccountSyncOAInfo();
        }


        [AjaxPro.AjaxMethodAttribute()]
        public object GetCurrentYKJUserMapping()
        {
            return Ufida.T.EAP.Portal.UIP.YKJSyncOrgService.GetCurrentYKJUserMapping();
        }

        [AjaxPro.AjaxMethodAttribute()]
        public object GetCurrentYKJTentantId()
        {
            return Ufida.T.EAP.Portal.UIP.YKJSyncOrgService.GetCurrentYKJTentantId();
        }

        /// <summary>
        /// A null buy-info result is sent as the empty string instead of null.
        /// </summary>
        [AjaxPro.AjaxMethodAttribute()]
        public object GetProductBuyInfoByProductIds(string productIds)
        {
            var cdbsvc = BusinessHelper.GetService<Ufida.T.EAP.Content.Bottom.Interface.ICDBottomSet>();

            var result = cdbsvc.GetProductBuyInfo(productIds);

            if (result == null)
            {
                return "";
            }
            return result;
        }

        [AjaxPro.AjaxMethodAttribute()]
        public string GetCloudHostUrl()
        {
            var result = CSPUrlHelper.GetLoginCspUrl(LoginUserInfo.Identify);
            if (result.ToLower().StartsWith("http:"))
            {
                result=result.Substring(result.IndexOf(@"/", 9)); 
            }
            return result;
        }
        //隐藏新上线菜单的狗头气泡提示提示
        /// <summary>
        /// 单一功能菜单显示，点击后，隐藏新功能气泡提示
        /// </summary>
        /// <param name="onlineNewId"></param>

        [AjaxPro.AjaxMethod]
        public void HideFunctionOnlineNewMenu(string onlineNewId)
        {
            // Does nothing when online-new tips are not visible or the id is empty. The memo is
            // "menu_" plus the id, except the income-apply menu id, which maps to its own
            // constant; afterwards PortalUtil's latest version and menu information are reloaded
            // from the service.
            try
            {
                if (!PortalUtil.OnlineNewIsVisible())
                    return;
                if (onlineNewId == null || onlineNewId.Length == 0)
                    return;
                string memo = onlineNewId==PortalUtil.MenuId_IncomeApply?Ufida.T.EAP.GZQCommon.Const.OnlineNewMemo_IncomeApply: "menu_"+onlineNewId;
                var service = BusinessHelper.GetService<IOnlineNewService>();
                service.HideMenuClickOnlineNewTips(memo);
                PortalUtil.OnlineNewVersion = service.GetLastPublishVersion();
                PortalUtil.OnlineMenusResult = service.GetMenuInformation();
            }
            catch (Exception ex)
            {

                throw;
            }
        }
        //单一功能菜单显示，点击后，隐藏新功能标志，在菜单的气泡修改列中，记录当前的气泡版本号
        /// <summary>
        /// 单一功能下菜单显示，点击后，隐藏新上线提醒勾的版本号按照最新上线版本号记录
        /// </summary>
        /// <param name="onlineNewId"></param>

        [AjaxPro.AjaxMethod]
        public void HideFunctionOnlineNewFlag(string onlineNewId)
        {
            // Same gates and income-apply mapping as HideFunctionOnlineNewMenu, but the memo has
            // no "menu_" prefix and is marked only when IsCurrentMenuHasVisibilityNews is false;
            // PortalUtil's version and menu data are refreshed only in that case.
            try
            {
                if (!PortalUtil.OnlineNewIsVisible())
                    return;
                if (onlineNewId == null || onlineNewId.Length == 0)
                    return;
                var service = BusinessHelper.GetService<IOnlineNewService>();
                string memo = onlineNewId == PortalUtil.MenuId_IncomeApply ? Ufida.T.EAP.GZQCommon.Const.OnlineNewMemo_IncomeApply : onlineNewId;
                if (!service.IsCurrentMenuHasVisibilityNews(memo))
                {
                    service.SetMenuClickTipsToNew(memo);
                    PortalUtil.OnlineNewVersion = service.GetLastPublishVersion();
                    PortalUtil.OnlineMenusResult = service.GetMenuInformation();
                }

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Valid only when the AuthCode cookie equals LoginUserInfo.AuthCode and the session holds
        /// CSPUserInfo; a missing cookie reads as null and fails unless AuthCode is null too. The
        /// error entry records both checks.
        /// </summary>
        private bool IsLoginDataSourceValid()
        {
            bool flag = true;

            var authCodeCookieVal = Context.HttpRequest.Cookies["AuthCode"]?.Value;

            if (authCodeCookieVal!=LoginUserInfo.AuthCode
                ||  Context.Session["CSPUserInfo"] == null)
            {
                flag = false;
                this.log.Error(string.Format("功能未授权，登录授权码与当前登录授权码是否一致【{0}】，CSP属性是否为空【{1}】", authCodeCookieVal == LoginUserInfo.AuthCode, Context.Session["CSPUserInfo"] == null));
            }
            return flag;
        }

        /// <summary>
        /// 获取GIO参数
        /// </summary>
        [AjaxPro.AjaxMethod]
        public object GetGIOParams()
        {
            // Returns null for an invalid login source; otherwise an anonymous object of analytics
            // attributes.
            if (!IsLoginDataSourceValid())
            {
                return null;
            }


            string appFrom = GlobalValues.AppFrom;


            // The edition-based product class map is replaced by the SetGIOAttributes plugin
            // result for every client app except TransportApp, when the plugin call succeeds.
            Dictionary<string, string> productClass = GetProductClass();

            if (appFrom != "TransportApp")
            {
                InvokeExternalPluginEventArgs e = new InvokeExternalPluginEventArgs();
                e.PluginName = "IClickStreamingPlugin";
                e.Method = "SetGIOAttributes";
                object[] pc = new object[1] { productClass };
                e.PluginArgs = pc;
                var invokeResult = CallPluginFunc(e);
                if (invokeResult.Success)
                {
                    productClass = (Dictionary<string, string>)invokeResult.ReturnObject;
                }
            }


            var iuap_user = new UserOption();
            var orgTypeCode = iuap_user.GetUserOptionInfo(Ufida.T.EAP.Portal.UIP.PortalUtil.GetLoginOrg(),
                 Ufida.T.EAP.Portal.DAC.GrowFileDAC.Key_RegisterOrgnizationField);
            Dictionary<String, Dictionary<string, string>> bs = null;
            // When the login org has no stored type code, one is taken from the relation map: for
            // each inner dictionary with keys its first key is taken, so the last non-empty one in
            // enumeration order wins. With a non-null map the value is saved even if nothing was
            // found.
            if (string.IsNullOrEmpty(orgTypeCode))
            {
                bs = new GrowFileDAC().GetRelationProTypeTypeCodes();
                if (bs != null)
                {
                    foreach (var item in bs.Values)
                    {
                        if (item.Keys.Count <= 0)
                        {
                            continue;
                        }
                        var key = item.Keys.GetEnumerator();
                        key.MoveNext();
                        orgTypeCode = key.Current;
                    }
                    iuap_user.SetUserOptionInfo(Ufida.T.EAP.Portal.UIP.PortalUtil.GetLoginOrg(),
                             Ufida.T.EAP.Portal.DAC.GrowFileDAC.Key_RegisterOrgnizationField
                            , orgTypeCode);
                }
            }
            // The map is loaded here when a stored code made the block above skip it, so the name
            // lookup has a freshly loaded map in both cases.
            if (bs == null)
            {
                bs = new GrowFileDAC().GetRelationProTypeTypeCodes();
            }
            var orgTypeCodeName = new GrowFileDAC().GetOrganizationTypeName(bs, orgTypeCode);
            // orgCode and channelType are read from the login org's user options on every call;
            // orgTypeCode is the value resolved above.
            var attributes = new
            {
                //做为安全起见，当参数中存在对象时，统一采用该对象的ToString()的值
                gioUserGuid = AppSys.Instance.RegisterId.ToString(),
                userType = AppSys.Instance.Mode.ToString(),
                needS1 = AppSys.Instance.StartIntelligent.ToString(),
                version = Global.Version,
                isTenantAdmin = Global.VersionType.ToString(),
                dateTime = "",
                cloudEn = "",
                startBase = PortalUtil.Version,
                gzq = IsOpenWorkGroup(),
                appFromTypeVersion = Global.GetProductInfo(Global.FromApp, Global.SubVersion),
                accessedProTypes = Json(Global.AccessedPCodes),
                verType = GlobalValues.GetAppFunName(Global.VersionType),
                accessedP = Json(AppSys.FilterCompareVersion(Global.AccessedPCodes)),
                accessedName = Json(PortalUtil.GetAccessedVersionName()),
                accessedProNames = Json(
                    PortalUtil.GetProductSNName(PortalUtil.GetProductIDs(AppSys.FilterCompareVersion(AppSys.Instance.ProductIDs)), productClass)),
                isAdmin = IsAdminUser(),
                orgCode = iuap_user.GetUserOptionInfo(Ufida.T.EAP.Portal.UIP.PortalUtil.GetLoginOrg(), Ufida.T.EAP.Portal.DAC.GrowFileDAC.Key_NewOrgnizationField),
                orgTypeCode = orgTypeCode,
                orgTypeCodeName = orgTypeCodeName,
                channelType = iuap_user.GetUserOptionInfo(Ufida.T.EAP.Portal.UIP.PortalUtil.GetLoginOrg(),Ufida.T.EAP.Portal.DAC.GrowFileDAC.Key_RegisterChanneltype)
            };

            return attributes;
        }

        /// <summary>
        /// Maps product ids to class labels by PortalUtil.IsEnterpriceEdition: 2 gets the largest
        /// set, 3 and 0 the same three ids with labels of different case, 1 two ids plus M23, 4
        /// five ids; any other value gives an empty map.
        /// </summary>
        private Dictionary<string, string> GetProductClass()
        {
            Dictionary<string, string> productClass = new Dictionary<string, string>();
            if (PortalUtil.IsEnterpriceEdition == 2)//旗舰
            {
                productClass.Add("3", "t+");
                productClass.Add("94", "t+");
                productClass.Add("121", "t+");

                productClass.Add("1", "tplus");
                productClass.Add("1039", "tplus");
                productClass.Add("28", "tplus");
                productClass.Add("87", "tplus");
                productClass.Add("55", "tplus");
                productClass.Add("74", "tplus");
                productClass.Add("39", "tplus");
                productClass.Add("40", "tplus");
                productClass.Add("41", "tplus");
                productClass.Add("1062", "tplus");
                productClass.Add("5", "tplus");
                productClass.Add("27", "tplus");
                productClass.Add("85", "tplus");
                productClass.Add("52", "tplus");
                productClass.Add("72", "tplus");
                productClass.Add("37", "tplus");
                productClass.Add("38", "tplus");
                productClass.Add("2", "tplus");
                productClass.Add("88", "tplus");
                productClass.Add("29", "tplus");

                productClass.Add("M23", "官Q");

                productClass.Add("E0810", "T3");
            }
            else if (PortalUtil.IsEnterpriceEdition == 3)//旗舰企业版
            {
                productClass.Add("3", "t+");
                productClass.Add("94", "t+");
                productClass.Add("121", "t+");
            }
            else if (PortalUtil.IsEnterpriceEdition == 0)
            {
                productClass.Add("3", "T+");
                productClass.Add("94", "T+");
                productClass.Add("121", "T+");
            }
            else if (PortalUtil.IsEnterpriceEdition == 1)
            {
                productClass.Add("1", "T+");
                productClass.Add("1039", "T+");

                productClass.Add("M23", "官Q");
            }
            else if (PortalUtil.IsEnterpriceEdition == 4)
            {
                productClass.Add("3", "t+");
                productClass.Add("94", "t+");
                productClass.Add("121", "t+");

                productClass.Add("1", "T+");
                productClass.Add("1039", "T+");
            }
            return productClass;
        }

        /// <summary>
        /// Returns "1" when the first item of GetGZQInfo2() is true, else "0".
        /// </summary>
        [AjaxPro.AjaxMethod]
        public string IsQRCodeLoginEnable()
        {
            return GetGZQInfo2().Item1 ? "1" : "0";
        }

        /// <summary>
        /// Marks the Upgrade and FunctionalChanges message types as read; errors are logged to the
        /// Function logger, and false is returned whether or not the call succeeded.
        /// </summary>
        [AjaxPro.AjaxMethod]
        public bool RemoveFunctionNew()
        {
            try
            {


                List<int> reSet = new List<int>
                {
                    (int) Ufida.T.EAP.GZQ.DTO.GZQMessage.Upgrade,
                    (int) Ufida.T.EAP.GZQ.DTO.GZQMessage.FunctionalChanges
                };
                var service = BusinessHelper.GetService<IOnlineNewService>();
                service.SetMenuVisibilityRead(reSet);
            }
            catch (Exception exc)
            {

                LoggingService.GetLogger(@"Function").Error("发生异常" + exc.ToString());
            }
            return false;
        }

        /// <summary>
        /// Returns a JSON map from CC menu code to URL or folder name; null when the CC app is not
        /// started and "" for a blank code. The rows come from a fixed CCRetailMenuDAC query code,
        /// and the code argument only gates the call.
        /// </summary>
        [AjaxPro.AjaxMethod]
        public string GetCCRelationMenu(string code)
        {
            if (!PortalUtil.IsStartCCApp())
            {
                return null;
            }
            if (string.IsNullOrWhiteSpace(code))
            {
                return "";
            }
            string result = ExcuteSqlCode(CCRetailMenuDAC.SQLCode_GetRelationCCMenu);
            // An empty query result becomes an empty table, which serializes to an empty object.
            DataTable dtResult = string.IsNullOrEmpty(result) ? new DataTable() : JsonConvert.DeserializeObject<DataTable>(result);
            Dictionary<string, string> dictResult = new Dictionary<string, string>();
            foreach (DataRow row in dtResult.Rows)
            {
                // The as casts turn DBNull into null, so a null url counts as blank; code and
                // parent_menuCode must be non-null, since the dictionary lookups and Add throw on
                // a null key.
                string type = row["url"] as string;
                string key = row["code"] as string;
                string supCode = row["parent_menuCode"] as string;
                // A blank-url row whose code is in EmptyUrlMenus maps to that name and skips the
                // TC check; other blank rows fall back to PortalUtil.COMMON_URL.
                if (string.IsNullOrWhiteSpace(type))
                {
                    if (this.EmptyUrlMenus.ContainsKey(key))
                    {
                        dictResult.Add(key, this.EmptyUrlMenus[key]);
                        continue;
                    }
                    type = PortalUtil.COMMON_URL;
                }
                // A row whose parent code is a ToTCUrlMenus key gets GetTCUrl() instead of its own
                // URL, e.g. a child of E7010201.
                if (this.ToTCUrlMenus.ContainsKey(supCode))
                {
                    type = GetTCUrl();
                }
                // Add throws when two rows share a code.
                dictResult.Add(key, type);
            }

            return JsonHelper.ToJson(dictResult);
        }

        /// <summary>
        /// With TC_URL set, returns it followed by UI-TC-Portal.aspx. Otherwise, for a TPVersion at
        /// or after "16.5.1" in ordinal order, returns a query string with TPVersion, TPYear and a
        /// 32-character hex RequestId; earlier versions give the empty string.
        /// </summary>
        string GetTCUrl()
        {
            if (!string.IsNullOrWhiteSpace(TC_URL))
                return TC_URL + "UI-TC-Portal.aspx";
            if (string.CompareOrdinal(TPVersion, "16.5.1") >= 0)
            {
                string version = TPVersion == "16.5.1" ? "" : TPVersion.Split('.')[2];   //获取16.5.1.1/16.5.1.0格式中的数字 
                return string.Format("?TPVersion={0}&TPYear={1}&RequestId={2}", version, TPVersion.Split('.')[0], Guid.NewGuid().ToString().Replace("-", ""));
            }
            return "";
        }

        /// <summary>
        /// PAGEGATE_URI is used when the version is not MODE_V30_5P_Nightly and ErpHelper reports
        /// the page gate enabled for the given function code; otherwise NORTHGATE_URI.
        /// </summary>
        [AjaxPro.AjaxMethod]
        public string GetCCMenuBaseUrl()
        {
            if (!(AppSys.Instance.Version == AppSys.Instance.MODE_V30_5P_Nightly) && ErpHelper.IsEnablePagegate("6000100110"))
            {
                return WebUtils.PAGEGATE_URI;
            }
            return WebUtils.NORTHGATE_URI;
        }

        /// <summary>
        /// The first id of GetOrganLinkUp is taken as the current organ and the last as the root,
        /// so a one-element chain makes both the same. Null comes back when the service or either
        /// id is missing; Code and Name are null when GetById finds nothing.
        /// </summary>
        [AjaxPro.AjaxMethod]
        public object GetCurrentMarketingOrgan()
        {
            // [根RootOrgId,当前MarketingOrganId, 当前MarketingOrgan.Code, 当前MarketingOrgan.Name]

            var marketSrv = Ufida.T.EAP.Core.Instance.Container.Resolve<IOrganService>();
            if (marketSrv == null)
                return null;

            var marketingOrganIds = marketSrv.GetOrganLinkUp();
            var currentMarketOrganId = marketingOrganIds?.FirstOrDefault();
            var rootOrganId = marketingOrganIds?.LastOrDefault();

            if (String.IsNullOrEmpty(currentMarketOrganId) || String.IsNullOrEmpty(rootOrganId))
                return null;
            var marketingOrgan = marketSrv.GetById(currentMarketOrganId);

            return new string[]
            {
                rootOrganId,
                currentMarketOrganId,
                marketingOrgan?.Code,
                marketingOrgan?.Name
            };

        }

        /// <summary>
        /// Fails with code -2 and a request-error message when the service is missing or the id is
        /// empty; otherwise the service's own payload is returned.
        /// </summary>
        [AjaxPro.AjaxMethod]
        public ResponsePayload SwitchMarketingOrgan(string marketingOrganId)
        {
            var marketSrv = Ufida.T.EAP.Core.Instance.Container.Resolve<IOrganService>();
            if (marketSrv == null || String.IsNullOrEmpty(marketingOrganId))
                return ResponsePayload.Failed("请求异常",-2);

            return marketSrv.SwitchMarketingOrgan(marketingOrganId);
        }


        [AjaxPro.AjaxMethodAttribute()]
        public string GetBankLinkerHostUrl()
        {
            return WebUtils.BANK_LINKER_URL;
        }

        [AjaxPro.AjaxMethodAttribute()]
        public string GetAppId()
        {
            return AppSys.Instance.FromApp;
        }

        [AjaxPro.AjaxMethodAttribute()]
        public string GetYKJAPIData()
        {
            return YKJSyncOrgService.GetYKJAPIData();
        }

        /// <summary>
        /// True only when the IsOpenLink app setting is "1", the user is an admin, the tenant's
        /// open-link URL is obtained and validated, and GetOpenedLinkMenu accepts the decoded
        /// dictionary. Negative result codes, an empty response or a non-dictionary attach give
        /// false, and any exception is logged and gives false.
        /// </summary>
        private bool IsOpenLink()
        {
            try
            {
                if (System.Configuration.ConfigurationManager.AppSettings["IsOpenLink"] != "1")
                {
                    return false;
                }
                bool isAdminUser = this.FunctionAuthService.IsAdminUser();
                if (!isAdminUser)
                {
                    this.log.Error("非管理员，不显示目录菜单");
                    return false;
                }
                var service = Ufida.T.EAP.GZQCommon.CommContainer.CloudContainer.Resolve<ILinkConnection>();

                Result r = service.GetOpenLinkUrl(UIP.PortalUtil.GetCTenantID(),
                       UIP.PortalUtil.GetProductSN());
                if (r.ResultCode < 0)
                {
                    return false;
                }
                string response = r.Attach as string;

                if (string.IsNullOrWhiteSpace(response))
                {
                    return false;
                }


                Result rr = service.ValidateOpenLinkUrl(response);

                if (rr.ResultCode < 0)
                {
                    return false;
                }

                Dictionary<string, object> dict = rr.Attach as Dictionary<string, object>;

                if (dict != null)
                {
                    return GetOpenedLinkMenu(dict);
                }
                else
                {
                    this.log.Error("令牌解密后为null", rr.ResultCode, rr.ResultMessage,
                    rr.CrossReferenceKey);
                    return false;
                }
            }
            catch (Exception ee)
            {
                UIP.PortalUtil.WriteErrorLog(ee, this.log);
                return false;
            }
        }

        /// <summary>
        /// Asks the outer SaaS service for the tenant's link menus as JSON; a non-zero return code
        /// is treated as "[]", and JSON null becomes an empty list, so callers always get a list.
        /// </summary>
        private List<LinkMenuItem> GetLInkMenus()
        {
            var commSvr = CommContainer.CloudContainer.Resolve<IOuterSaasSvc>();
            int rt = commSvr.TryGetMenuList(this.GetTenantId(), out string apiData);
            if (rt != 0)
            {
                apiData = "[]";//异常则默认为空
            }
            this.log.Info(apiData);
            var menus = JsonConvert.DeserializeObject<List<LinkMenuItem>>(apiData);
            if (menus == null)
            {
                menus = new List<LinkMenuItem>();
            }
            return menus;
        }

        /// <summary>
        /// Needs IsOpenLink first and then read permission on PortalUtil.LinkCode.
        /// </summary>
        private bool HasLinkReadAuth()
        {
            if (!IsOpenLink())
            {
                this.log.Error("IsOpenLink fasle");
                return false;
            }

            return this.FunctionAuthService.HasMemuCodeRead(PortalUtil.LinkCode);
        }

        /// <summary>
        /// With link read rights, adds a root menu P2XB91 to menu1 and hangs the fetched link menus
        /// beneath it; AddThirdMenus needs that root to exist, which is why it is added first.
        /// </summary>
        private void DealYKJMenu(List<MenuView> menu1, List<MenuView> menu2) {
            if (this.HasLinkReadAuth())
            {
                var menuItem = new MenuView()
                {
                    OrderNum = "P2XB91",
                    Id = "P2XB91",
                    IsCustomed = "1",
                    CustomName = "伙伴商城管理",
                    Name = "伙伴商城管理",
                    Index = 0,
                    Code = "P2XB91",
                    SrcCode = "",
                    SupCode = "",
                    ParentCode = "",
                };

                menu1.Add(menuItem);

                this.AddThirdMenus(menu1, "P2XB91", this.GetLInkMenus());
            }
        }
        /// <summary>
        /// Points the first E0202 entry of menu1, and the first 43000000 entry of menu2 if there is
        /// one, at the partner contract page; nothing changes when menu1 has no E0202. Every
        /// entry's Code must be non-null for the Equals calls.
        /// </summary>
        private void DealLinkMenu(List<MenuView> menu1, List<MenuView> menu2) {
            var wdbxMenu = menu1.Where(t => t.Code.Equals("E0202"));
            var wdbxMenu2 = menu2.Where(t => t.Code.Equals("43000000"));
            if (!(wdbxMenu.Count() > 0))
            {
                return;
            }
            var wdbx = wdbxMenu.ToList().FirstOrDefault();
            var wdbx2 = wdbxMenu2.ToList().FirstOrDefault();
            wdbx.Url= "/uiplus/vendor-enterprise/partner/myContract";
            if (wdbx2 != null)
            {
                wdbx2.Url = "/uiplus/vendor-enterprise/partner/myContract";
            }
        }
        /// <summary>
        /// Attaches each third-party menu under code, or under code plus its two-digit Sort, e.g.
        /// code P2XB91 with Sort 3 gives parent P2XB9103. Returns early for an empty list;
        /// otherwise a menu with Code equal to code must exist, since First throws.
        /// </summary>
        private void AddThirdMenus(List<MenuView> menus, string code, List<Lanmeria.TP.EAP.Cloud.DTO.LinkMenuItem> thirdMenus)
        {
            if (thirdMenus.Count == 0)
            {
                return;
            }

            var E0 = menus.First(t => t.Code == code);
            var manager = new PortalPageManager();
            var beans = manager.GetBean();
            foreach (var item in thirdMenus)
            {

                // In the PortalUtil.IsUseOld layout, items with a positive Sort go under their
                // numbered parent, skipped when it is absent, and that parent's SubMenus are
                // re-sorted by Code in ordinal order; other items go directly under code with Code
                // "49".
                if (UIP.PortalUtil.IsUseOld)
                {
                    if (item.Sort > 0)
                    {
                        var supcode = code + item.Sort.ToString().PadLeft(2, '0');
                        if (!menus.Any(t => t.Code == supcode))
                        {
                            continue;
                        }
                        var supMenu = menus.First(t => t.Code == supcode);
                        supMenu.SubMenus.Add(new MenuView()
                        {
                            Id = item.Code,
                            IsCustomed = "1",
                            CustomName = item.Name,
                            Name = item.Name,
                            Index = 0,
                            Code = item.Sort.ToString().PadLeft(2, '0'),
                            SrcCode = item.Sort.ToString().PadLeft(2, '0'),
                            SupCode = code + item.Sort.ToString().PadLeft(2, '0'),
                            ParentCode = code + item.Sort.ToString().PadLeft(2, '0'),
                        });
                        supMenu.SubMenus.Sort((x, y) =>
                   {
                       return string.Compare(x.Code, y.Code, StringComparison.Ordinal);
                   });

                    }
                    else
                    {
                        var supCode = code;
                        if (!menus.Any(t => t.Code == supCode))
                        {
                            continue;
                        }
                        var supMenu = menus.First(t => t.Code == supCode);
                        supMenu.SubMenus.Add(new MenuView()
                        {
                            Id = item.Code,
                            IsCustomed = "1",
                            CustomName = item.Name,
                            Name = item.Name,
                            Index = 0,
                            Code = "49",
                            SrcCode = "49",
                            SupCode = code,
                            ParentCode = code,
                        });
                    }
                    

                    continue;
                }

                // In the newer layout the item's bean comes from PortalPageManager by Code, but a
                // non-blank item URL replaces it with a new bean built from the item; items with
                // neither are skipped.
                var bean = beans.OfType<PortalPageBean>().FirstOrDefault(t => t.Code == item.Code);

                if (!string.IsNullOrWhiteSpace(item.Url))
                {
                    bean = new PortalPageBean()
                    {
                        Code = item.Code,
                        Name = item.Name,
                        Sort = 0,
                        Url = item.Url
                    };
                }
                

                if (bean == null)
                {continue;
                }
                var menuView = new MenuView()
                {
                    Index = 0,
                    Id = bean.Code,
                    Url = bean.Url,
                    Code = item.Sort.ToString().PadLeft(2, '0'),
                    SrcCode = item.Sort.ToString().PadLeft(2, '0'),
                    CustomName = item.Name,
                    SupCode = code + item.Sort.ToString().PadLeft(2, '0'),
                    ParentCode = code + item.Sort.ToString().PadLeft(2, '0'),

                };

                // Unlike the old layout this lookup does not skip a missing parent: First throws
                // when code plus the padded Sort is not among menus.
                var menuItem = menus.First(t => t.Code == code + item.Sort.ToString().PadLeft(2, '0'));

                menuItem.SubMenus.Add(menuView);
            }
        }
        /// <summary>
        /// Reports "availible" when the login account holds either the EnterpriseAdmin or the
        /// VersionAdmin role, else "unavailible"; callers compare against these exact spellings.
        /// </summary>
        [AjaxPro.AjaxMethod]
        public string IsEnterpriseAdmin()
        {
            var smAccountQuery = BusinessHelper.GetService<ISmAccountQueryService>();
            if (ApplicationUtil.IsEnterpriseAdmin(UIP.PortalUtil.GetLoginAccount(), "EnterpriseAdmin", smAccountQuery)
                ||
                ApplicationUtil.IsEnterpriseAdmin(UIP.PortalUtil.GetLoginAccount(), "VersionAdmin", smAccountQuery))
            {
                return "availible";
            }
            return "unavailible";
        }
        /// <summary>
        /// Static: the result is kept per ProductSN, so each product decides for its own later
        /// calls in this process.
        /// </summary>
        static bool? IsHW = null;
        /// <summary>
        /// Keyed by LoginUserInfo.ProductSN, with a null ProductSN stored under the empty string.
        /// </summary>
        private static ConcurrentDictionary<string, bool> HWByProductSN = new ConcurrentDictionary<string, bool>();
        /// <summary>
        /// Returns "availible" when the login ProductSN is listed in the GalvorioSysAccount setting
        /// of PortalSetup. The first call per ProductSN reads the setting and caches the answer;
        /// later calls answer from the cache without rereading the setting.
        /// </summary>
        private string IsGalvorioSys()
        {
            string productSNKey = LoginUserInfo.ProductSN ?? "";
            bool cachedHW;
            if (!HWByProductSN.TryGetValue(productSNKey, out cachedHW))
            {
                var portalSetService = ServiceFactory.GetService<Ufida.T.EAP.Portal.Interface.IPortalSet>();
                var dicPortalSetting = portalSetService.GetPortalSetupConfig("PortalSetup");
                string hwaccounts = null;
                bool galvorio = false;
                if (dicPortalSetting.ContainsKey("GalvorioSysAccount"))
                {
                    hwaccounts = dicPortalSetting["GalvorioSysAccount"];
                }
                if (!string.IsNullOrWhiteSpace(hwaccounts))
                {
                    // The setting is split on '|' with empty parts dropped, e.g. "A|B||C" gives A,
                    // B and C, and the ProductSN must equal one part exactly.
                    string[] accounts = hwaccounts.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries); ;

                    if (accounts.Contains(LoginUserInfo.ProductSN))
                    {
                        galvorio = true;
                    }
                }
                // IsHW keeps the most recently computed answer, whichever product it was for.
                IsHW = galvorio;
                HWByProductSN[productSNKey] = galvorio;
                return galvorio ? "availible" : "unavailible";
            }
            return cachedHW ? "availible" : "unavailible";
        }
        /// <summary>
        /// Allows account creation only when every check passes, in this order: enterprise admin,
        /// not listed in GalvorioSysAccount, no link auth code, the account exists, and its Remark3
        /// flag is set.
        /// </summary>
        [AjaxPro.AjaxMethod]
        public string ShowCreateAccount()
        {
            if (this.IsEnterpriseAdmin() != "availible")
            {
                return "unavailible";
            }



            if (this.IsGalvorioSys() == "availible")
            {
                return "unavailible";
            }

            if (this.FunctionAuthService.ContainsLinkAuthCode())
            {
                return "unavailible";
            }

            var smAccountQuery = BusinessHelper.GetService<ISmAccountQueryService>();

            var sm = smAccountQuery.GetAccount(Ufida.T.EAP.Portal.Interface.LoginUserInfo.Account);

            if (sm == null)
            {
                return "unavailible";
            }



            // The flag is the third character of Remark3, e.g. "001" gives "1" and passes; Remark3
            // must be at least three characters, since Substring(2, 1) throws otherwise.
            if (sm.Remark3.Substring(2, 1) != "1")
            {
                return "unavailible";
            }
            return "availible";
        }
    }
}
