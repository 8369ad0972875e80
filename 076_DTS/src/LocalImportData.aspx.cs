/*
 * Runs a dialog page for importing local data. The user picks a group: base records, enum records,
 * opening balances, prices, vouchers or print templates. The page lists that group's import
 * templates after filtering them by account options, the marketing-organ flag and the user's
 * function rights. Page_Load registers a page mutex, reads the group from the query string and
 * binds the grid on first load. ButtOk_Click collects the checked rows, stores the files,
 * registers one mutex per business code and starts ExecUpload asynchronously. When ExecUpload
 * finishes, SetUploadResult puts the script it returned into a cache entry and releases those
 * mutexes; until then GetUploadResult, which the client polls, returns "loading...".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Ufida.T.EAP;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.DTS.DTO;
using Ufida.T.EAP.DTS.Interface;
using Ufida.T.EAP.DTOAndExcelTransfer;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.Mutex.Interface;
using Ufida.T.EAP.Privilege.DTO;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.ZalleLix.UI;
using Ufida.T.EAP.Utils.FileHelper;
using Ufida.T.EAP.Utils.Security;
using Ufida.T.EAP.WebController;
using Ufida.T.EAP.CommonDTO;
using Ufida.T.BAP.Base;
using Ufida.T.BAP.Web.ImportExport;
using Ufida.T.AA.Interface;
using Ufida.T.AA.Interface.PriceStrategy;
using Ufida.T.AA.Interface.UserDefineArticle;
using Ufida.T.AA.DTO.UserDefineArticle;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.SM.AccountOption.Interface;
using Ufida.T.SM.VoucherSetting.DTO;
using Ufida.T.SM.VoucherSetting.Interface;
using Ufida.T.SM.CommonInterface;
using Ufida.T.UIP.Base.ExceptionHandler;
using Zip.Utility;
using CallContext = System.Runtime.Remoting.Messaging.CallContext;

/// <summary>
/// Exposes the public Ajax methods, ClearMutex and GetUploadResult, to client script under the
/// SYSImportData namespace; InitAjax registers the type on each load.
/// </summary>
[AjaxPro.AjaxNamespace("SYSImportData")]
public class SYSImportData : DialogPageBase
{
    #region 魔法数字定义

    /// <summary>
    /// Cache key whose items "OperateLogs" and "FileName" carry the import log list and the failure
    /// file name; both are cleared on the first GET and set after an import that produced failures.
    /// </summary>
    private const string cacheNameKey = "importlogs";
    /// <summary>
    /// Cache key for the asynchronous result: it holds "loading..." while an import runs, then the
    /// client script produced by ExecUpload, which GetUploadResult hands out once.
    /// </summary>
    private const string _cacheDataKey = "importData";
    /// <summary>
    /// Cache key for the "bizCodeTb" Hashtable of business codes whose mutexes RegisterMutex took;
    /// SetUploadResult reads it to release them.
    /// </summary>
    private const string cacheNameMutexKey = "importMutex";
    #endregion

    #region 页面控件

    protected GridView ImportDataGrid;
    protected HtmlGenericControl divDataGrid;
    protected CheckBox CheckBoxStop;
    protected RadioButton rbtnDataCode;
    protected RadioButton rbtnNewCode;
    protected HtmlTableRow trVoucherImport;
    protected RadioButton rbtnNewImport;
    protected RadioButton rbtnNotImport;
    protected HtmlTableRow trNewImport;
    protected RadioButton RButtClear;
    protected RadioButton RButtNotInport;
    protected HtmlTableRow trDocImport;
    protected RadioButton btnVouClear;
    protected RadioButton btnVouNotImport;
    protected HtmlTableRow trVouImport;
    protected CheckBox chkOverrideImport;
    protected HtmlTableRow trOverrideImport;
    protected CheckBox chkImportMsg;
    protected HtmlTableRow trImportMsg;
    protected RadioButton rbtnTempNew;
    protected RadioButton rbtnTempNot;
    protected HtmlTableRow trTempImport;
    protected HtmlTable tableIMport;
    protected Button ButtOk;
    protected Button ButtCancel;
    protected HtmlForm form1;

    #endregion

    /// <summary>
    /// 模板文件存放路径
    /// </summary>
    private string path;

    /// <summary>
    /// Services come from the parameterless factory call and are cast with as, so if the returned
    /// object is not of that interface the field is null and the first use throws.
    /// </summary>
    private IDTS dts = ServiceFactory.getService() as IDTS;
    private IVoucherService voucherInfoService = ServiceFactory.getService() as IVoucherService;
    #region 日志记录工具
    private ILog logSrv = LogManager.GetLogger("SYSImportData");
    #endregion
    #region 操作日志服务

    private IOperationLogService oprtLog = (IOperationLogService)ServiceFactory.getService();

    #endregion
    #region 获取账套类型

    private Ufida.T.EAP.CommonInterface.SystemManagement.AccountInfo aInfo =
        (Ufida.T.EAP.CommonInterface.SystemManagement.AccountInfo)ServiceFactory.getService();

    #endregion

    #region 账套加载方式

    private IAccountOptionService accountOptionService =
        ServiceFactory.getService() as IAccountOptionService;

    #endregion
    #region 加载导入资料列表

    /// <summary>
    /// Filled in Page_Load from the DTS template groups and enumerated by LoadGroupRadio to build
    /// the group radio buttons.
    /// </summary>
    private List<TemplateGroupDTO> listGroup = new List<TemplateGroupDTO>();
    #endregion

    /// <summary>
    /// Signature of ExecUpload, so it can be started with BeginInvoke on a thread-pool thread and
    /// its string result collected by EndInvoke in SetUploadResult.
    /// </summary>
    private delegate string ExecUploadHandler(List<string> fileList, UpLoadCollection upLoads, UploadType uploadType, object[] args);

    /// <summary>
    /// Selects the branch in ExecUpload: print templates are read from files already under the
    /// Templates folder, while vouchers and documents come from files saved by GenerateFile.
    /// </summary>
    protected enum UploadType
    {
        /// <summary>
        /// 打印模板上传
        /// </summary>
        PrintTemplate = 1,
        /// <summary>
        /// 单据和凭证
        /// </summary>
        VoucherAndDOC = 2,
    }

    #region WebForm属性

    /// <summary>
    /// 历史数据上传列表
    /// </summary>
    private List<string> inputFiles = new List<string>();
    /// <summary>
    /// 选项卡Url地址
    /// </summary>
    public string groupurl = string.Empty;
    //当前选择的导入本地文件的类型
    public string group = "BaseRecord";
    /// <summary>
    /// 表格中第一个CheckBox的控件ID
    /// </summary>
    private string cbAllId = String.Empty;

    #endregion

    #region 生成导入分组选项

    /// <summary>
    /// Builds the HTML for the group radio buttons. Price is offered only when the PS or StdIERP
    /// option is "1" and the user is a marketing organ. For the Voucher, PrintTemp, Beginning,
    /// BaseRecord and Price groups, the group's templates are fetched and run through the matching
    /// rights filter, and the group is skipped when nothing is left. Example: the user lacks Add
    /// rights on every voucher template, so ImportVoucherFunctionAuth returns 0 and no Voucher
    /// radio is emitted.
    /// </summary>
    protected string LoadGroupRadio()
    {
        AccInformationDTO psInfo = accountOptionService.GetAccountInfo("PS");
        bool isPs = psInfo.Value.Equals("1");
        AccInformationDTO stdIerpInfo = accountOptionService.GetAccountInfo("StdIERP");
        bool isStdIerp = stdIerpInfo.Value.Equals("1");
        IUserService us = (IUserService)ServiceFactory.getService();
        UserDTO userDto = us.GetCurrentUser();
        bool isMarketingOrgan = false;
        // The flag is true only when the organ value's text is exactly "1"; any other value,
        // including other numbers, leaves the user as a non-marketing organ.
        if (userDto.IdMarketingOrgan.ToString().ToLower().Equals("1"))
        {
            isMarketingOrgan = true;
        }
        StringBuilder sb = new StringBuilder();
        foreach (TemplateGroupDTO groupDto in listGroup)
        {
            bool isChecked = group.Equals(groupDto.GroupName, StringComparison.CurrentCultureIgnoreCase);
            // A group passes this gate unless it is Price; Price passes only for PS or StdIERP
            // accounts whose user is a marketing organ, otherwise it is dropped before any rights
            // check.
            if (!groupDto.GroupName.Equals("Price", StringComparison.OrdinalIgnoreCase) || ((isPs || isStdIerp) && isMarketingOrgan))
            {
                if (groupDto.GroupName.Equals("Voucher", StringComparison.OrdinalIgnoreCase))
                {
                    IList<TemplateDTO> vouchers = dts.GetTemplateDtosByGroupName("Voucher", DTSTypeEnum.dtsLocal);
                    // The rights helpers delete entries from the list in place and return how many
                    // remain; zero means the user may import none of the group's templates, so no
                    // radio is written.
                    if (ImportVoucherFunctionAuth(vouchers) == 0)
                    {
                        continue;
                    }
                }
                if (groupDto.GroupName.Equals("PrintTemp", StringComparison.OrdinalIgnoreCase))
                {
                    DataTable printTemps = dts.GetAllPrintTemplate();
                    if (ImportTempFunctionAuth(printTemps, "PrintTemplateSetting") == 0)
                    {
                        continue;
                    }
                }
                if (groupDto.GroupName.Equals("Beginning", StringComparison.OrdinalIgnoreCase))
                {
                    IList<TemplateDTO> beginnings = dts.GetTemplateDtosByGroupName("Beginning", DTSTypeEnum.dtsLocal);
                    if (ImportBeginningFunctionAuth(beginnings) == 0)
                    {
                        continue;
                    }
                }
                if (groupDto.GroupName.Equals("BaseRecord", StringComparison.OrdinalIgnoreCase))
                {
                    IList<TemplateDTO> baseRecords = dts.GetTemplateDtosByGroupName("BaseRecord", DTSTypeEnum.dtsLocal);
                    if (ImportBaseRecordFunctionAuth(baseRecords) == 0)
                    {
                        continue;
                    }
                }
                if (groupDto.GroupName.Equals("Price", StringComparison.OrdinalIgnoreCase))
                {
                    IList<TemplateDTO> prices = dts.GetTemplateDtosByGroupName("Price", DTSTypeEnum.dtsLocal);
                    if (ImportPriceFunctionAuth(prices) == 0)
                    {
                        continue;
                    }
                }
                // {0} is the visible group title and {1} the group name, used in the id and value
                // and passed to ClickRadio; {2} adds the checked attribute for the current group,
                // and ondblclick is suppressed.
                sb.AppendFormat("<label style='margin-right:10px;'><input id=\"rbtn{1}\" type=\"radio\" name=\"Import\" value=\"rbtn{1}\" onfocus=\"ClickRadio(this, '{1}')\" ondblclick=\"return false;\" {2}/>{0}</label>",
                    groupDto.GroupTitle, groupDto.GroupName, isChecked ? " checked='checked'" : "");
            }
        }
        return sb.ToString();
    }

    /// <summary>
    /// Returns true only when the franchise option value equals "1"; LoadData uses it to decide
    /// whether the Store template stays visible for non-marketing-organ users.
    /// </summary>
    private bool IsDisplayStore()
    {
        AccInformationDTO franchise = accountOptionService.GetAccountInfo("", "APP_Lanmeria_Franchise");
        if (franchise.Value == "1")
        {
            return true;
        }
        return false;
    }

    #endregion

    #region 加载作业

    /// <summary>
    /// Rebuilds the grid for the current group: it fetches the group's templates, removes hidden
    /// and unauthorized ones, shows or hides the option rows for that group, and binds. PrintTemp
    /// binds a DataTable of print templates instead of the template list. An unrecognised group
    /// binds an empty list.
    /// </summary>
    private void LoadData()
    {
        IUserService us = (IUserService)ServiceFactory.getService();
        UserDTO userDto = us.GetCurrentUser();
        bool isMarketingOrgan = false;
        if (userDto.IdMarketingOrgan.ToString().ToLower().Equals("1"))
        {
            isMarketingOrgan = true;
        }
        // The override option row starts hidden on every load and only the Price branch shows it
        // again, so its checkbox applies to price imports only.
        trOverrideImport.Style["display"] = "none";
        //BaseRecord：基础资料 Beginning 期初数据 Voucher 业务单据
        IList<TemplateDTO> templates = new List<TemplateDTO>();
        if (group.Equals("BaseRecord", StringComparison.CurrentCultureIgnoreCase))
        {
            templates = dts.GetTemplateDtosByGroupName("BaseRecord", DTSTypeEnum.dtsLocal);
            if (!isMarketingOrgan)
            {
                // Templates in this set are removed for users who are not marketing organs; Store
                // is added to it when IsDisplayStore is false.
                HashSet<string> hideNames = new HashSet<string>
                {
                    "AssetProp", "AssetClassTemplate", "PositionDTO", "BizUsageDTO", "IncDecWay",
                    "HandleReason", "Account", "DocType", "DocImportExport", "CommonSummaryClass",
                    "CommonSummary", "CashFlowItemClass", "CashFlowItem", "ProcessTeam", "Process",
                    "Routing", "Equipment", "WorkCenterClass", "WorkCenter", "UnqualifiedReason"
                };
                if (!IsDisplayStore())
                {
                    hideNames.Add("Store");
                }
                // Walks backwards so that removing an entry never shifts an index the loop has yet
                // to visit.
                for (int i = templates.Count - 1; i >= 0; i--)
                {
                    if (hideNames.Contains(templates[i].Name))
                    {
                        templates.Remove(templates[i]);
                    }
                }
            }

            // Custom article dictionaries are appended after the hide filter, so that name list
            // never removes them; they still pass through the rights filter below.
            AddArticleDict(ref templates);
            tableIMport.Visible = true;
            CheckBoxStop.Visible = true;
            if (!isMarketingOrgan)
            {
                for (int i = templates.Count - 1; i >= 0; i--)
                {
                    if (templates[i].Name.Equals("MarketingOrganDTO"))
                    {
                        templates.Remove(templates[i]);
                    }
                }
            }
            // The returned count is not needed here; the call is made for its in-place removal of
            // templates the user cannot add.
            ImportBaseRecordFunctionAuth(templates);
        }
        else if (group.Equals("EnumRecord", StringComparison.CurrentCultureIgnoreCase))
        {
            templates = dts.GetTemplateDtosByGroupName("EnumRecord", DTSTypeEnum.dtsLocal);
            
            // AddEnum also prefixes every name in the list with "EnumRecord_", including templates
            // returned by the service.
            AddEnum(ref templates);
            tableIMport.Visible = false;
            CheckBoxStop.Visible = true;
        }
        else if (group.Equals("Beginning", StringComparison.CurrentCultureIgnoreCase))
        {
            // For opening balances the rights filter runs first, then the asset opening template
            // is hidden from non-marketing organs, and HandleQueryVersion marks the remaining
            // templates read-only where the query version applies.
            templates = dts.GetTemplateDtosByGroupName("Beginning", DTSTypeEnum.dtsLocal);
            //权限控制
            ImportBeginningFunctionAuth(templates);
            
            //基础期初
            tableIMport.Visible = true;
            CheckBoxStop.Visible = false;
            if (!isMarketingOrgan)
            {
                HashSet<string> hideNames = new HashSet<string> { "AMAssetBeginningVoucher" };
                for (int i = templates.Count - 1; i >= 0; i--)
                {
                    if (hideNames.Contains(templates[i].Name))
                    {
                        templates.Remove(templates[i]);
                    }
                }
            }
            HandleQueryVersion(templates);
        }
        else if (group.Equals("Price", StringComparison.CurrentCultureIgnoreCase))
        {
            templates = dts.GetTemplateDtosByGroupName("Price", DTSTypeEnum.dtsLocal);
            tableIMport.Visible = true;
            CheckBoxStop.Visible = false;
            // Showing the override row makes chkOverrideImport meaningful; InsertData and the
            // price branches of AnalyseUploadFile read it only when the group is Price or the post
            // name is a price book.
            trOverrideImport.Style["display"] = "block";
            ImportPriceFunctionAuth(templates);
        }
        else if (group.Equals("Voucher", StringComparison.CurrentCultureIgnoreCase))
        {
            templates = dts.GetTemplateDtosByGroupName("Voucher", DTSTypeEnum.dtsLocal);
            
            //业务单据
            tableIMport.Visible = true;
            CheckBoxStop.Visible = false;

            // The voucher group shows the new-import, voucher-code, clear and message option rows,
            // which AnalyseUploadFile reads for voucher imports, and hides the document row.
            trNewImport.Style["display"] = "block";
            trVoucherImport.Style["display"] = "block";
            trDocImport.Style["display"] = "none";
            trVouImport.Style["display"] = "block";
            trImportMsg.Style["display"] = "block";

            ImportVoucherFunctionAuth(templates);
            // Runs after the rights filter, so the query-version lookup is made only for templates
            // the user may import.
            HandleQueryVersion(templates);
            IAccountOptionService iApp = ServiceFactory.getService() as IAccountOptionService;
            AccInformationDTO sale = iApp.GetAccountInfo("", "SAAccount");
            if (sale.Value.Equals("1"))
            {
                //如果账套启用了小规模发票,隐藏普通发票的导入
                for (int i = templates.Count - 1; i >= 0; i--)
                {
                    if (templates[i].Name.Equals("SaleInvoice"))
                    {
                        templates.Remove(templates[i]);
                    }
                }
            }

        }
        else if (group.Equals("PrintTemp", StringComparison.CurrentCultureIgnoreCase))
        {
            // The print-template grid shows column 1, widens column 4 and retitles column 2 from a
            // resource string, then binds the rights-filtered DataTable directly.
            ImportDataGrid.Columns[1].Visible = true;
            ImportDataGrid.Columns[4].HeaderStyle.Width = 150;
            ImportDataGrid.Columns[2].HeaderText = ResourceHelper.GetResourceValue("Account", "PrintTempImportVoucher");
            System.Data.DataTable tempImport = dts.GetAllPrintTemplate();

            ImportTempFunctionAuth(tempImport, "PrintTemplateSetting");
            tableIMport.Visible = true;
            CheckBoxStop.Visible = false;
            trDocImport.Style["display"] = "none";
            trTempImport.Style["display"] = "block";
            divDataGrid.Style["height"] = "400px";
            ImportDataGrid.DataSource = tempImport;
            ImportDataGrid.DataBind();
        }
        
        // PrintTemp has already bound its DataTable, so only the other groups bind the template
        // list here.
        if (!group.Equals("PrintTemp", StringComparison.CurrentCultureIgnoreCase))
        {
            ImportDataGrid.DataSource = templates;
            ImportDataGrid.DataBind();
        }
    }

    /// <summary>
    /// 处理查询版本的主数据
    /// </summary>
    private void HandleQueryVersion(IList<TemplateDTO> templates)
    {
        // Three opening-balance templates map to fixed menu codes; the lookup ignores case, so
        // "arapOriginalAmount" also resolves to "SYS0912". Other names are converted through
        // GetBizCodeByVoucherName, and templates whose code comes back blank keep their IsReadOnly
        // value unchanged.
        Dictionary<string, string> extIDs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        //基础期初
        extIDs.Add("PeriodStartOfStock", "SYS0911");
        //往来期初
        extIDs.Add("ArapOriginalAmount", "SYS0912");
        //现金科目期初
        extIDs.Add("cashAccountPeriodBeginning", "SYS0913");
        IVoucherTypeService vInformationMasterService = ServiceFactory.getService() as IVoucherTypeService;
        IFindDataService queryService = ServiceFactory.getService() as IFindDataService;
        UserInfo cuser = TPContext.Current.User as UserInfo;
        string menucode;
        foreach (TemplateDTO dto in templates)
        {
            menucode = string.Empty;
            if (extIDs.ContainsKey(dto.Name))
            {
                menucode = extIDs[dto.Name];
            }
            else
            {
                //转换为业务编码
                menucode = vInformationMasterService.GetBizCodeByVoucherName(dto.Name);
            }
            if (!string.IsNullOrWhiteSpace(menucode))
            {
                // IsReadOnly is set from the query-version check for the current user's data
                // source and menu code.
                dto.IsReadOnly = queryService.IsQueryVersion(cuser.DataSource, menucode);
            }
        }
    }

    /// <summary>
    /// Removes voucher templates the user may not add and returns the count left. Document import
    /// and the four asset voucher templates use fixed menu codes. Other templates use the voucher
    /// type code found by name. A template with no voucher type is kept. For SA04, Add rights on
    /// either SA04 or SA17 are enough.
    /// </summary>
    private int ImportVoucherFunctionAuth(IList<TemplateDTO> templates)
    {
        IHoldFunctionAuthService iHfa = ServiceFactory.getService() as IHoldFunctionAuthService;
        IUserService us = (IUserService)ServiceFactory.getService();
        UserDTO userDto = us.GetCurrentUser();
        int count = templates.Count;
        for (int i = count - 1; i >= 0; i--)
        {
            bool auth = false;
            if (templates[i].Name.Equals("DocImportExport"))
            {
                auth = iHfa.IsHasAuth(userDto.ID.ToString(), "GL0101", "Add");
            }
            else if (templates[i].Name.Equals("AMAssetVoucherDepr") || templates[i].Name.Equals("AMAssetVoucherAmor") || 
                templates[i].Name.Equals("AMAssetVoucherMC") || templates[i].Name.Equals("AMAssetVoucherSim"))
            {
                auth = iHfa.IsHasAuth(userDto.ID.ToString(), "AM1020", "Add");
            }
            else
            {
                string code = GetVoucherTypeByVoucherName(templates[i].Name);
                // An empty code means no voucher type matched the name; such templates are allowed
                // rather than removed.
                if (!string.IsNullOrEmpty(code))
                {
                    if (code.ToLower() == ("SA04").ToLower())
                    {
                        auth = iHfa.IsHasAuth(userDto.ID.ToString(), "SA04", "Add") || iHfa.IsHasAuth(userDto.ID.ToString(), "SA17", "Add");
                    }
                    else
                    {
                        auth = iHfa.IsHasAuth(userDto.ID.ToString(), code, "Add");
                    }
                }
                else
                {
                    auth = true;
                }
            }
            if (!auth)
            {
                templates.Remove(templates[i]);
            }
        }
        return templates.Count;
    }

    /// <summary>
    /// Only templates with a non-blank MenuCode are checked against the Add right; templates
    /// without a menu code are always kept.
    /// </summary>
    private int ImportBaseRecordFunctionAuth(IList<TemplateDTO> templates)
    {
        IHoldFunctionAuthService iHfa = ServiceFactory.getService() as IHoldFunctionAuthService;
        IUserService us = (IUserService)ServiceFactory.getService();
        UserDTO userDto = us.GetCurrentUser();
        int count = templates.Count;
        for (int i = count - 1; i >= 0; i--)
        {
            bool auth = false;
            if (!string.IsNullOrWhiteSpace(templates[i].MenuCode))
            {
                auth = iHfa.IsHasAuth(userDto.ID.ToString(), templates[i].MenuCode, "Add");
                if (!auth)
                {
                    templates.Remove(templates[i]);
                }
            }
        }
        return templates.Count;
    }

    /// <summary>
    /// Same rule as for base records: a template is removed only when it has a non-blank MenuCode
    /// and the user lacks Add on it.
    /// </summary>
    private int ImportPriceFunctionAuth(IList<TemplateDTO> templates)
    {
        IHoldFunctionAuthService iHfa = ServiceFactory.getService() as IHoldFunctionAuthService;
        IUserService us = (IUserService)ServiceFactory.getService();
        UserDTO userDto = us.GetCurrentUser();
        int count = templates.Count;
        for (int i = count - 1; i >= 0; i--)
        {
            bool auth = false;
            if(!string.IsNullOrWhiteSpace(templates[i].MenuCode))
            {
                auth = iHfa.IsHasAuth(userDto.ID.ToString(), templates[i].MenuCode, "Add");
                if (!auth)
                {
                    templates.Remove(templates[i]);
                }
            }
        }
        return templates.Count;
    }

    /// <summary>
    /// Filters opening-balance templates with the "AddAndUpdate" right rather than "Add". Asset
    /// opening templates map to AM1020 and named balance templates map to fixed menu codes.
    /// Anything else falls back to its voucher type code and is kept when no code is found. Returns
    /// the count left.
    /// </summary>
    private int ImportBeginningFunctionAuth(IList<TemplateDTO> templates)
    {
        IHoldFunctionAuthService iHfa = ServiceFactory.getService() as IHoldFunctionAuthService;
        IUserService us = (IUserService)ServiceFactory.getService();
        UserDTO userDto = us.GetCurrentUser();
        int count = templates.Count;
        for (int i = count - 1; i >= 0; i--)
        {
            bool auth = false;
            if (templates[i].Name.Equals("AMAssetBeginningVoucherDepr") || templates[i].Name.Equals("AMAssetBeginningVoucherAmor") ||
                templates[i].Name.Equals("AMAssetBeginningVoucherMC") || templates[i].Name.Equals("AMAssetBeginningVoucherSim"))
            {
                auth = iHfa.IsHasAuth(userDto.ID.ToString(), "AM1020", "Add");
            }
            else if (templates[i].Name.Equals("AccountAuxPeriodBeginDetail") || templates[i].Name.Equals("AccountAuxPeriodBegin")
                || templates[i].Name.Equals("AccountPeriodBegin"))
            {
                auth = iHfa.IsHasAuth(userDto.ID.ToString(), "SYS09102", "AddAndUpdate");
            }
            else if (templates[i].Name.Equals("PeriodBeginNoArrival"))
            {
                auth = iHfa.IsHasAuth(userDto.ID.ToString(), "SYS0914", "AddAndUpdate");
            }
            else if (templates[i].Name.Equals("ArapOriginalAmount"))
            {
                auth = iHfa.IsHasAuth(userDto.ID.ToString(), "SYS0912", "AddAndUpdate");
            }
            else if (templates[i].Name.Equals("CashFlowPeriodBegin"))
            {
                auth = iHfa.IsHasAuth(userDto.ID.ToString(), "SYS09104", "AddAndUpdate");
            }
            else if (templates[i].Name.Equals("cashAccountPeriodBeginning"))
            {
                auth = iHfa.IsHasAuth(userDto.ID.ToString(), "SYS0913", "AddAndUpdate");
            }
            else if (templates[i].Name.Equals("PeriodStartOfStock"))
            {
                auth = iHfa.IsHasAuth(userDto.ID.ToString(), "SYS0911", "AddAndUpdate");
            }
            else
            {
                string code = GetVoucherTypeByVoucherName(templates[i].Name);
                if (!string.IsNullOrEmpty(code))
                {
                    auth = iHfa.IsHasAuth(userDto.ID.ToString(), code, "AddAndUpdate");
                }
                else
                {
                    auth = true;
                }
            }
           
            if (!auth)
            {
                templates.Remove(templates[i]);
            }
        }
        return templates.Count;
    }
    /// <summary>
    /// Filters the print-template rows in place and returns the remaining row count. Each row's
    /// code is upper-cased, and the four AM1020xx codes are folded to AM1020. All codes are then
    /// sent in one call to fetch the user's rights table, which the second loop queries row by row.
    /// </summary>
    private int ImportTempFunctionAuth(DataTable tempImport, string privilegeName)
    {
        IUserService us = (IUserService)ServiceFactory.getService();
        UserDTO userDto = us.GetCurrentUser();
        IList<string> menus = new List<string>();
        string code;
        
        foreach (DataRow dr in tempImport.Rows)
        {
            code = dr["code"].ToString().ToUpper();
            if (code.ToString().ToUpper() == "AM102010" || code.ToString().ToUpper() == "AM102020" 
                || code.ToString().ToUpper() == "AM102030" || code.ToString().ToUpper() == "AM102040")
            {
                code = "AM1020";
            }
            menus.Add(code);  
        }
        IHoldFunctionAuthService iHfa = ServiceFactory.getService() as IHoldFunctionAuthService;        
        UFTable utable = iHfa.GetFunctionAuthInfo(userDto.ID.ToString(), menus);
        int count = tempImport.Rows.Count;
        for (int i = count - 1; i >= 0; i--)
        {
            string newCode = string.Empty;
            if (tempImport.Rows[i]["code"].ToString() == "AM102010" || tempImport.Rows[i]["code"].ToString() == "AM102020"
                || tempImport.Rows[i]["code"].ToString() == "AM102030" || tempImport.Rows[i]["code"].ToString() == "AM102040")
            {
                newCode =  "AM1020";
            }
            else
            {
                newCode = tempImport.Rows[i]["code"].ToString();
            }
            // A row with no PrintTemplateSetting entry is kept only if a read entry with AuthState
            // 1 exists. A row that has such an entry is removed when its AuthState text is
            // anything other than "1".
            DataRow[] menuPrint = utable.DataTable.Select(" menucode='" + newCode + "' and privilegeName='PrintTemplateSetting'");
            if (menuPrint.Length == 0)
            {
                DataRow[] menuRead = utable.DataTable.Select(" menucode='" + newCode + "' and privilegeName='read' and AuthState=1 ");
                if (menuRead.Length == 0)
                {
                    tempImport.Rows.RemoveAt(i);
                }
                continue;
            }
            // Example: PrintTemplateSetting present with AuthState 0 removes the row; the entry
            // absent but read with AuthState 1 keeps it; both absent removes it.
            if (menuPrint[0]["AuthState"] != null && menuPrint[0]["AuthState"].ToString() != "1")
            {
                tempImport.Rows.RemoveAt(i);
            }
        }

        return tempImport.Rows.Count;
    }
    /// <summary>
    /// Looks up the first voucher type whose VoucherName equals the given name and returns its
    /// code, or an empty string when none matches or the code is null.
    /// </summary>
    private string GetVoucherTypeByVoucherName(string voucherName)
    {
        IVoucherTypeService vInformationMasterService = ServiceFactory.getService() as IVoucherTypeService;
        int total = 0;
        // A null name is treated as empty, and each single quote is doubled so the name stays
        // inside the filter's string literal, e.g. O'Neil becomes O''Neil.
        string safeVoucherName = (voucherName ?? string.Empty).Replace("'", "''");
        VoucherTypeDTO informationMasterDto = vInformationMasterService.FindFirst(out total, new VoucherTypeDTO(), " VoucherName='" + safeVoucherName + "'", 0);
        if (informationMasterDto != null && informationMasterDto.Code != null)
        {
            return informationMasterDto.Code;
        }
        return string.Empty;
    }
    /// <summary>
    /// 增加自定义核算项目
    /// </summary>
    /// <param name="templates"></param>
    private void AddArticleDict(ref IList<TemplateDTO> templates)
    {
        // Appends one template per new article dictionary, with DisposalType 6. That value reaches
        // the upload via the grid's DataKeys and is turned into a type by
        // TypeTransfer.GetTypebyNum in AnalyseUploadFile.
        IUserDefineArticleIOService userDefine = ServiceFactory.getService() as IUserDefineArticleIOService;
        IList<UserDefineArticleDictDTO> dtos = userDefine.GetNewArticleDict();
        if (dtos != null && dtos.Count > 0)
        {
            TemplateDTO temp;
            foreach (UserDefineArticleDictDTO dto in dtos)
            {
                temp = new TemplateDTO();
                temp.VoucherInfoID = dto.ID.ToString();
                temp.Name = dto.Name;
                temp.Title = dto.Title;
                temp.DisposalType = 6;
                templates.Add(temp);
            }
        }
    }
    /// <summary>
    /// 增加用户自建枚举和自由项枚举
    /// </summary>
    /// <param name="templates"></param>
    private void AddEnum(ref IList<TemplateDTO> templates)
    {
        //用户自建枚举表
        IEnumService enumService = ServiceFactory.getService() as IEnumService;
        // User-added enums and free-item enums are appended with DisposalType 4, taking ID, Name
        // and Title from the returned rows; a null or empty table adds nothing.
        System.Data.DataTable usertable = enumService.GetUserAddEnumList();
        if (usertable != null && usertable.Rows.Count > 0)
        {
            TemplateDTO temp;
            foreach (System.Data.DataRow dr in usertable.Rows)
            {
                temp = new TemplateDTO();
                temp.VoucherInfoID = dr["ID"].ToString();
                temp.Name = dr["Name"].ToString();
                temp.Title = dr["Title"].ToString();
                temp.DisposalType = 4;
                templates.Add(temp);
            }
        }

        //将自由项定义为枚举
        System.Data.DataTable freeitemtable = enumService.GetFreeItemEnumList();
        if (freeitemtable != null && freeitemtable.Rows.Count > 0)
        {
            TemplateDTO temp;
            foreach (System.Data.DataRow dr in freeitemtable.Rows)
            {
                temp = new TemplateDTO();
                temp.VoucherInfoID = dr["ID"].ToString();
                temp.Name = dr["Name"].ToString();
                temp.Title = dr["Title"].ToString();
                temp.DisposalType = 4;
                templates.Add(temp);
            }
        }

        // Every entry is renamed, including those fetched before AddEnum ran, so "Color" becomes
        // "EnumRecord_Color"; the grid's Name key, and so the upload's VoucherName, carries this
        // prefixed form.
        for (int i = 0; i < templates.Count; i++)
        {
            templates[i].Name = "EnumRecord" + "_" + templates[i].Name;
        }
    }
    #endregion

    #region WebForm加载运转

    protected void Page_Load(object sender, EventArgs e)
    {
        #region 性能跟踪开始
        // Starts performance tracing for the current request before any other work.
        Ufida.T.EAP.Aop.Util.PerformanceTracing.StartTracing(System.Web.HttpContext.Current);
        #endregion

        #region 初始化Ajax
        InitAjax();
        #endregion

        // Any MutexException thrown by the registration below is caught at the end of the method;
        // the handler shows its message and closes the modal dialog.
        IMutex imx = ServiceFactory.getService() as IMutex;
        try
        {
            #region 初始化Mutex
            
            // Releases any registration held for this raw URL under SYS9102 before registering it
            // again, so every load, post-backs included, ends with one registration for the URL;
            // ClearMutex releases it from the client.
            imx.LogoutFunction(Request.RawUrl, "SYS9102");
            imx.RegisterFunction(Request.RawUrl, "SYS9102");
            #endregion
            #region 设置路径

            // Folder under the site root used for print-template files, error text files, the
            // failure Excel list and the result zip; ButtOk_Click creates it when missing.
            path = Request.MapPath("~") + "\\Templates";

            #endregion
            #region 获取文件列表

            // Handles raw multipart uploads: files are stored only when a non-blank "timestamp"
            // parameter is present. Each is named timestamp_originalName, e.g. "171_a.xml", and
            // its stored path is added to inputFiles.
            if (Context.Request.Files.Count > 0)
            {
                HttpFileCollection files = Context.Request.Files;
                string timestampstr = HttpGetter.GetString("timestamp");
                if (!string.IsNullOrWhiteSpace(timestampstr))
                {
                    for (int i = 0; i < files.Count; i++)
                    {
                        HttpPostedFile file = files[i];
                        string uuidFileName = file.FileName;
                        UploadParam uploadParam = UploadParam.BuildUploadParam(timestampstr + "_" + uuidFileName, file.InputStream,
                            UploadPosition.GeneratePosition,
                            UniquePathType.UniqueFileName);
                        string localFile = TPlusFileHelper.Upload(uploadParam);
                        inputFiles.Add(localFile);
                    }
                }
            }

            #endregion

            // The group always comes from the query string; an empty value falls back to
            // BaseRecord, both on first load and on post-backs.
            group = HttpGetter.GetString("group");
            if (string.IsNullOrEmpty(group))
            {
                //设置默认选中的分组
                group = "BaseRecord";
            }
            // Rebuilds the current URL with every query key except group, so tab links can append
            // their own group. Example: "/p.aspx?group=Voucher&id=5" becomes "/p.aspx?id=5".
            groupurl = Request.Path;
            #region 生成TAB选项卡URL
            foreach (string key in Request.QueryString.AllKeys)
            {
                if (!key.Equals("group", StringComparison.CurrentCultureIgnoreCase))
                {
                    if (groupurl.IndexOf("?") == -1)
                    {
                        groupurl += "?";
                    }
                    else
                    {
                        groupurl += "&";
                    }
                    groupurl += key + "=" + HttpGetter.GetString(key);
                }
            }

            #endregion

            // The as cast leaves listGroup null when the service does not return a List, and
            // LoadGroupRadio would then fail when it enumerates it.
            listGroup = dts.GetTemplateGroup() as List<TemplateGroupDTO>;
            Response.Expires = -1;
            UserInfo userInfo = TPContext.Current.User as UserInfo;
            // A user who is not logged in raises SessionException, which the general catch passes
            // to the page's exception handler.
            if (!userInfo.IsLogin)
            {
                throw new SessionException();
            }

            // The first GET clears the log cache items and binds the grid. A post-back instead
            // resets the result cache to "loading..." and sets hasUploadFile=1 for the client,
            // before ButtOk_Click runs later in the same request.
            if (!IsPostBack)
            {
                RemoveCache(cacheNameKey, "OperateLogs", false);
                RemoveCache(cacheNameKey, "FileName", false);
                ButtCancel.Attributes["onclick"] = "window.close();return false;";
                LoadData();
            }
            else
            {
                //设置缓存，如果上次的值存在，则移除，防止值覆盖
                RemoveCache(_cacheDataKey, false);
                SetCache(_cacheDataKey, _cacheDataKey, "loading...", false);
                ClientScript.RegisterStartupScript(GetType(), "UploadStatus", "hasUploadFile=1;", true);
            }

            //注册导入业务的功能号
            MenuCode = "SYS9102";
            RequestUrl = Request.RawUrl;
            //注册是否继续加载
            string openDataload = "if(document.getElementById('dataload').style.display == 'block')document.getElementById('dataload').style.display = 'none';";
            ClientScript.RegisterStartupScript(GetType(), "dataload", openDataload, true);
        }
        catch (MutexException mex)
        {
            string mutexMailStr = mex.MutexMessage;
            // The mutex message is spliced into a Talert call, and clickok is replaced so
            // confirming the alert hides the modal dialog.
            ClientScript.RegisterStartupScript(GetType(), "MutexError_js", "if(document.getElementById('dataload').style.display == 'block')document.getElementById('dataload').style.display = 'none';Talert('" + mutexMailStr + "');clickok = function (){ frameElement.modalDialog.modal('hide');}", true);
        }
        catch (Exception ex)
        {
            ClientScript.RegisterStartupScript(GetType(), "MutexError_js", "if(document.getElementById('dataload').style.display == 'block')document.getElementById('dataload').style.display = 'none';",true);
            ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this.Page);
        }
    }

    private void InitAjax()
    {
        try
        {
            // Registration failures are not rethrown; they go to the page exception handler so the
            // page still renders.
            AjaxPro.Utility.RegisterTypeForAjax(typeof(SYSImportData));
        }
        catch (Exception ex)
        {
            ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this.Page);
        }
    }

    /// <summary>
    /// Ajax entry point that releases the SYS9102 registration for the given URL; any exception is
    /// ignored, so the client gets no error back.
    /// </summary>
    [AjaxPro.AjaxMethod]
    public void ClearMutex(string url)
    {
        try
        {
            IMutex _mutex = ServiceFactory.getService() as IMutex;
            _mutex.LogoutFunction(url, "SYS9102");
        }
        catch (Exception)
        {

        }
    }
    #endregion

    #region 分组切换事件

    /// <summary>
    /// Each group switch reloads the grid; LoadData uses the group read from the query string in
    /// Page_Load.
    /// </summary>
    protected void RButtBase_CheckedChanged(object sender, EventArgs e)
    {
        LoadData();
    }

    protected void RButtEnum_CheckedChanged(object sender, EventArgs e)
    {
        LoadData();
    }

    protected void RButtOriginal_CheckedChanged(object sender, EventArgs e)
    {
        LoadData();
    }

    protected void RButtPriceText_CheckedChanged(object sender, EventArgs e)
    {
        LoadData();
    }

    #endregion

    #region 全选项改变事件
    /// <summary>
    /// Checks or unchecks every row's select box and enables or disables that row's FileUpload to
    /// match; rows without a select box are left alone.
    /// </summary>
    protected void CheckBoxAllSelect_CheckedChanged(object sender, EventArgs e)
    {
        if (((CheckBox)sender).Checked)
        {
            for (int i = 0; i < ImportDataGrid.Rows.Count; i++)
            {
                CheckBox cb = (CheckBox)ImportDataGrid.Rows[i].FindControl("CheckBoxSelect");
                FileUpload fl = ImportDataGrid.Rows[i].FindControl("FileUpload") as FileUpload;
                if (cb != null)
                {
                    cb.Checked = true;
                    if (fl != null)
                    {
                        fl.Enabled = true;
                    }
                }
            }
            return;
        }
        for (int i = 0; i < ImportDataGrid.Rows.Count; i++)
        {
            CheckBox cb = (CheckBox)ImportDataGrid.Rows[i].FindControl("CheckBoxSelect");
            FileUpload fl = ImportDataGrid.Rows[i].FindControl("FileUpload") as FileUpload;
            if (cb != null)
            {
                cb.Checked = false;
                if (fl != null)
                {
                    fl.Enabled = false;
                }
            }
        }
    }
    #endregion

    protected void CheckBoxStop_CheckedChanged(object sender, EventArgs e)
    {
    }

    #region 获取需要上传的文件信息
    /// <summary>
    /// 获取上传的文件
    /// </summary>
    /// <returns></returns>
    private UpLoadCollection GetUpLoadInbfo()
    {
        //记录已经选择的资料
        UpLoadCollection upLoad = new UpLoadCollection();
        //判断需要导入的文件
        for (int i = 0; i < ImportDataGrid.Rows.Count; i++)
        {
            // Collects each checked row whose FileUpload exists. As soon as a checked row has no
            // file chosen, an alert script is written and null is returned; ButtOk_Click then
            // falls through to its own no-selection alert as well.
            CheckBox cb = (CheckBox)ImportDataGrid.Rows[i].FindControl("CheckBoxSelect");
            if (cb != null && cb.Checked)
            {
                FileUpload fl = ImportDataGrid.Rows[i].FindControl("FileUpload") as FileUpload;
                if (fl != null)
                {
                    if (fl.HasFile)
                    {
                        // Name, DisposalType and Title come from the grid's DataKeys; if
                        // converting them fails, the error goes to the page handler, but the row
                        // is still added with DisposalType 1 and an empty title.
                        string valueName = ImportDataGrid.DataKeys[i].Values["Name"].ToString();
                        int disposalType = 1;
                        string title = string.Empty;
                        try
                        {
                            disposalType = Convert.ToInt32(ImportDataGrid.DataKeys[i].Values["DisposalType"]);
                            title = ImportDataGrid.DataKeys[i].Values["Title"].ToString();
                        }
                        catch (Exception ex)
                        {
                            ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this.Page);
                        }

                        UpLoadInfo upInfo = new UpLoadInfo(valueName, disposalType, title);
                        upInfo.FUpload = fl;
                        upLoad.Add(upInfo);
                    }
                    else
                    {
                        Response.Write("<script>if(top.window.befload)top.window.befload.style.display='none';top.window.Talert('" + ResourceHelper.GetResourceValue("Account", "Account1176") + "',5);clickok=function(){return false;}</script>");
                        return null;
                    }
                }
            }
        }
        return upLoad;
    }
    #endregion

    #region 获取需要重算的业务编码
    /// <summary>
    /// 获取当前需要重算的业务编码
    /// </summary>
    /// <returns></returns>
    private string GetRestartCostStr()
    {
        // Starts from four fixed stock codes and appends PU03 when the PUWorkflow option is "1"
        // and SA04 when SAWorkflow is "1"; a missing option or null value appends nothing.
        string restartCostCodes = "ST1001,ST1002,ST1021,ST1022";
        IAccountOptionService iApp = ServiceFactory.getService() as IAccountOptionService;
        AccInformationDTO purchase = iApp.GetAccountInfo("PU", "PUWorkflow");
        AccInformationDTO sale = iApp.GetAccountInfo("SA", "SAWorkflow");
        //启用了复杂采购流程
        if (purchase != null && purchase.Value != null && purchase.Value == "1")
        {
            restartCostCodes += "PU03,";
        }
        //启用了复杂销售流程
        if (sale != null && sale.Value != null && sale.Value == "1")
        {
            restartCostCodes += "SA04,";
        }
        return restartCostCodes;
    }
    #endregion

    #region 获取需要上传的打印模板信息
    /// <summary>
    /// 获取上传的打印模板
    /// </summary>
    /// <returns></returns>
    private UpLoadCollection GetPrintUploadInfo()
    {
        //记录已经选择的资料
        UpLoadCollection upLoad = new UpLoadCollection();
        UpLoadInfo upInfo;
        //判断需要导入的文件
        for (int i = 0; i < ImportDataGrid.Rows.Count; i++)
        {
            // Print rows use an HtmlInputFile plus the "uploadFiles" field that multiFileUpload
            // fills; a checked row is included only when that field is non-blank, and otherwise it
            // is skipped without an alert.
            CheckBox cb = (CheckBox)ImportDataGrid.Rows[i].FindControl("CheckBoxSelect");
            if (cb != null && cb.Checked)
            {
                HtmlInputFile fl = ImportDataGrid.Rows[i].FindControl("fileInput") as HtmlInputFile;
                HtmlInputControl fl1 = ImportDataGrid.Rows[i].FindControl("uploadFiles") as HtmlInputControl;
                if (fl != null && !string.IsNullOrWhiteSpace(fl1.Value))
                {
                    string valueName = ImportDataGrid.DataKeys[i].Values["Name"].ToString();
                    int disposalType = 1;
                    string title = string.Empty;
                    try
                    {
                        disposalType = Convert.ToInt32(ImportDataGrid.DataKeys[i].Values["DisposalType"]);
                        title = ImportDataGrid.DataKeys[i].Values["Title"].ToString();
                    }
                    catch (Exception ex)
                    {
                        ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this.Page);
                    }
                    //需要存在多个对象引用同一个HtmlFilInput控件，需要一个独立的变量存储文件名集合
                    upInfo = new UpLoadInfo(valueName, disposalType, title);
                    // Stores the field's value, not the control, because several entries can share
                    // one input control; ExecUpload later splits this value on '|' into file names
                    // under the Templates folder.
                    upInfo.Upfiles = fl1.Value;
                    upLoad.Add(upInfo);
                }
            }
        }
        return upLoad;
    }
    #endregion

    #region 获取导入结果
    /// <summary>
    /// Polled by the client while an import runs. It returns an empty string when no result entry
    /// exists and "loading..." while ExecUpload is still running. A finished script is returned
    /// once: its cache entry is removed, so the next poll gets an empty string.
    /// </summary>
    [AjaxPro.AjaxMethod]
    public string GetUploadResult()
    {
        try
        {
            try
            {
                UserInfo cuser = TPContext.Current.User as UserInfo;
                IMutex _mutex = ServiceFactory.getService() as IMutex;
                // Each poll refreshes the current user's task time on the mutex service; any
                // failure here is ignored so polling still returns the cached state.
                _mutex.RefreshTaskTime(cuser.AccountNum, cuser.UserID, cuser.VersionType);
            }
            catch (Exception)
            {
            }
            object returnResult = GetCache(_cacheDataKey, _cacheDataKey, false);
            if (returnResult != null && returnResult.ToString().ToLower() != "loading...")
            {
                RemoveCache(_cacheDataKey, false);
                return returnResult.ToString();
            }
            if (returnResult == null)
            {
                return string.Empty;
            }
            return returnResult.ToString();
        }
        catch (Exception ex)
        {
            // Any other exception is returned to the client as its message text instead of a
            // script.
            return ex.Message;
        }
    }
    #endregion

    #region 点击确定按钮

    protected void ButtOk_Click(object sender, EventArgs e)
    {
        #region 生成日志
        // The replace flag comes from the template radio button and is used only by the
        // print-template branch of ExecUpload.
        bool replace = rbtnTempNew.Checked;
        string snName = TPContext.Current.User.SessionID;
        HttpContext context = HttpContext.Current;
        // Packs the session id, the current HttpContext and the replace flag, because ExecUpload
        // runs on a pool thread where HttpContext.Current and the call context are not set; it
        // checks for exactly three items.
        object[] args = new object[] { snName, context, replace };
        #endregion
        #region 获取上传的文件

        UpLoadCollection upLoads = new UpLoadCollection();
        bool isPrint = false;

        if (group.Equals("PrintTemp", StringComparison.CurrentCultureIgnoreCase))
        {
            upLoads = GetPrintUploadInfo();
            isPrint = true;
        }
        else
        {
            upLoads = GetUpLoadInbfo();
            isPrint = false;
        }
        // Makes sure the Templates folder exists before any file is written under it by
        // ExecUpload, AnalyseUploadFile or CheckUploadFile.
        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }
        if (upLoads != null && upLoads.Count > 0)
        {
            List<string> files = new List<string>();
            UploadType uploadType;
            if (!isPrint)
            {
                // Excel uploads are stored now, while the request's posted files are still
                // readable. Print-template files are already named in the hidden field and need no
                // copy.
                files = GenerateFile(upLoads);
                uploadType = UploadType.VoucherAndDOC;
            }
            else
            {
                uploadType = UploadType.PrintTemplate;
            }
            // RegisterMutex removes the bizCodeTb cache entry when a mutex is already held, so the
            // null check below detects that case. The import is then abandoned and the result
            // cache gets a script that only hides the loader.
            RegisterMutex(upLoads);
            if (GetCache(cacheNameMutexKey, "bizCodeTb", false) == null)
            {
                SetCache(_cacheDataKey, _cacheDataKey, "if(top.window.befload)top.window.befload.style.display='none';", false);
                return;
            }
            //异步执行导入任务
            ExecUploadHandler handler = new ExecUploadHandler(ExecUpload);
            // The request ends right after this; ExecUpload runs on a pool thread, and
            // SetUploadResult publishes its result to the cache that GetUploadResult polls.
            handler.BeginInvoke(files, upLoads, uploadType, args, new AsyncCallback(SetUploadResult), null);
            return;
        }

        #endregion

        // Reached when nothing was selected or GetUpLoadInbfo returned null: it alerts and reloads
        // the dialog, and the OK button is re-enabled.
        Response.Write("<script>window.alert('" + ResourceHelper.GetResourceValue("Account", "Account1177") + "'); Reload();</script>");
        ButtOk.Enabled = true;
    }

    /// <summary>
    /// 注册导入业务的互斥
    /// </summary>
    /// <param name="upLoadInfo"></param>
    private void RegisterMutex(UpLoadCollection upLoadInfo)
    {
        // Tracks only the mutexes registered so far, so a failure part-way releases exactly those
        // and nothing else.
        Hashtable heldTb = new Hashtable();
        try
        {
            IDTS idts = ServiceFactory.getService() as IDTS;
            Dictionary<string, string> menuCodes = idts.GetMenuCodeNameFromTemplate();
            Hashtable bizCodeTb = new Hashtable();
            foreach (UpLoadInfo info in upLoadInfo)
            {
                // Maps each upload's title to its menu code and keeps one entry per code, the
                // first title seen winning. Titles with no menu code take no mutex.
                if (menuCodes.ContainsKey(info.Title) && !bizCodeTb.ContainsKey(menuCodes[info.Title]))
                {
                    bizCodeTb.Add(menuCodes[info.Title], info.Title);
                }
            }
            // Cached before any registration so that SetUploadResult can release the full set when
            // the asynchronous import ends.
            SetCache(cacheNameMutexKey, "bizCodeTb", bizCodeTb, false);
            IMutex iMutex = ServiceFactory.getService() as IMutex;
            foreach (string key in bizCodeTb.Keys)
            {
                // The function key is the menu code with "01" appended, e.g. "ST1001" gives
                // "ST100101"; ClearMutexByBizCode builds the same key to release it.
                iMutex.RegisterFunctionByTask("", string.Format("{0}{1}", key, "01"), bizCodeTb[key] as string);
                heldTb.Add(key, bizCodeTb[key]);
            }
        }
        catch (MutexException mex)
        {
            // On a mutex conflict, releases what was taken, removes the cached set and shows the
            // conflict message with a clickok that closes the modal dialog.
            ClearMutexByBizCode(heldTb);
            RemoveCache(cacheNameMutexKey, false);
            string mutexMailStr = mex.MutexMessage;
            ClientScript.RegisterStartupScript(GetType(), "MutexError_js", "if(document.getElementById('dataload').style.display == 'block')document.getElementById('dataload').style.display = 'none';Talert('" + mutexMailStr + "');clickok = function (){ frameElement.modalDialog.modal('hide');}", true);
        }
    }

    #region  清除报表、折叠线Mutex资源
    /// <summary>
    /// 清除报表、折叠线Mutex资源
    /// </summary>
    /// <param name="tb">已经用过资源集合</param>
    private void ClearMutexByBizCode(Hashtable tb)
    {
        // A null or empty table is a no-op. Otherwise each entry is released with its stored title
        // and the menu code plus "01", matching how RegisterMutex took it.
        if (tb == null || tb.Count == 0)
        {
            return;
        }
        IMutex iMutex = ServiceFactory.getService() as IMutex;
        foreach (string key in tb.Keys)
        {
            iMutex.ClearMutex(tb[key] as string, string.Format("{0}{1}", key, "01"));
        }

    }
    #endregion

    /// <summary>
    /// 异步数据导入
    /// </summary>
    /// <param name="fileList"></param>
    /// <param name="upLoads"></param>
    /// <param name="uploadType"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    private string ExecUpload(List<string> fileList, UpLoadCollection upLoads, UploadType uploadType, object[] args)
    {
        List<bool> rs = new List<bool>();
        ArrayList files = new ArrayList();
        List<OperateLogs> list = new List<OperateLogs>();
        bool isReplace = false;
        // Restores the session id into the call context and the request's HttpContext onto this
        // pool thread, so that services and the cache helpers work as they would in the request.
        if (args.Length == 3)
        {
            CallContext.SetData("c_u_i_d", args[0].ToString());
            HttpContext.Current = args[1] as HttpContext;
            isReplace = Convert.ToBoolean(args[2]);
        }
        // Default result is a success alert; the branches below overwrite it, so it survives only
        // for a print upload list with no entries.
        string reStr = "top.window.Talert('导入成功！',5);clickok={};";
        try
        {
            // Marks the import as running so GetUploadResult answers "loading..." until
            // SetUploadResult stores the final script.
            SetCache(_cacheDataKey, _cacheDataKey, "loading...", false);
            if (uploadType == UploadType.VoucherAndDOC)
            {
                // AnalyseUploadFile returns a non-empty script only when a single upload failed;
                // an empty string means every upload was processed, and CheckUploadFile builds the
                // result.
                reStr = AnalyseUploadFile(fileList, upLoads, ref rs, ref files, ref list);
                if (string.IsNullOrEmpty(reStr))
                {
                    reStr = CheckUploadFile(rs, files, list);
                }
            }
            else
            {
                List<string> failList = new List<string>();
                foreach (UpLoadInfo info in upLoads)
                {
                    // Each entry's Upfiles value is split on '|', and blank names are skipped.
                    // Example: "1_a.xml|1_b.xml" imports two files, each counted as a success or a
                    // failure.
                    string[] printFiles = info.Upfiles.Split('|');
                    int succeedCount = 0;
                    int failCount = 0;
                    // Every entry pushes false and nothing sets it true, so any non-empty print
                    // upload list ends in the log branch below.
                    rs.Add(false);
                    for (int k = 0; k < printFiles.Length; k++)
                    {
                        string fileName = printFiles[k];
                        if (!string.IsNullOrWhiteSpace(fileName))
                        {
                            string localFile = path + "\\" + fileName;
                            string errMsg = string.Empty;
                            // File names are resolved under the Templates folder, and any name
                            // whose full path leaves that folder, such as "..\\x.xml", is counted
                            // as a failure without being touched.
                            if (IsPathInFolder(path, localFile) && File.Exists(localFile))
                            {
                                bool success = dts.ImportPrintTemplates(isReplace, fileName, info.VoucherName, localFile, ref errMsg);
                                if (success)
                                {
                                    succeedCount++;
                                }
                                else
                                {
                                    failCount++;
                                    // Failure rows hold title, file name after its first
                                    // underscore, and the service error, e.g. "1_a.xml" is listed
                                    // as "a.xml".
                                    failList.Add(info.Title + "," + fileName.Substring(fileName.IndexOf("_") + 1) + "," + errMsg);
                                }
                                // The imported template file is deleted whether the import
                                // succeeded or not.
                                if (File.Exists(localFile))
                                {
                                    File.Delete(localFile);
                                }
                            }
                            else
                            {
                                failCount++;
                            }
                        }
                    }
                    // One log entry per upload entry, with that entry's success and failure counts
                    // and a fixed Chinese title.
                    OperateLogs oprt = new OperateLogs();
                    oprt.Title = "打印模板导入";
                    oprt.SucceedCount = succeedCount;
                    oprt.FailCount = failCount;
                    list.Add(oprt);
                }

                bool allSucceed = true;
                foreach (bool flag in rs)
                {
                    if (!flag)
                    {
                        allSucceed = flag;
                    }
                }
                if (files.Count > 0 || !allSucceed)
                {
                    if (failList.Count > 0)
                    {
                        // A failure Excel named with the current ticks is written only when some
                        // file failed inside the service; its name is cached for the log dialog to
                        // offer.
                        string fName = DateTime.Now.Ticks + "_导入失败清单.xlsx";
                        string failFile = path + "\\" + fName;
                        dts.GenerateErrExcel(failFile, failList);
                        SetCache(cacheNameKey, "FileName", fName, false);
                    }
                    SetCache(cacheNameKey, "OperateLogs", list, false);
                    // Script that hides the loader and opens the import log dialog, falling back
                    // to a resource alert if the dialog cannot be opened.
                    reStr = "try{if(top.window.befload)top.window.befload.style.display='none';window.showModalDialog('SM/DTS/ImportOperateLog.aspx',self,'dialogWidth:540px; dialogHeight:410px;status:no;help:no;center:yes ',function (val) { if (val) { }});}catch(e){top.window.Talert('" + ResourceHelper.GetResourceValue("Account", "Account1453") + "',5);}";
                    LoadData();
                    oprtLog.AddLog(BringType.Import, "SYS", "SYS9102", ResourceHelper.GetResourceValue("Account", "Account1139"), Status.Success, "", "");
                }
                else
                {
                    reStr = "if(top.window.befload)top.window.befload.style.display='none';";
                }
            }
        }
        catch (Exception ex)
        {
            // The exception message is inserted as is into the alert script that replaces any
            // earlier result.
            reStr = "top.window.Talert('" + ex.Message + "',5);clickok={};";
        }
        return reStr;
    }

    /// <summary>
    /// 判断文件是否位于指定目录之下
    /// </summary>
    /// <param name="folder"></param>
    /// <param name="file"></param>
    /// <returns></returns>
    private static bool IsPathInFolder(string folder, string file)
    {
        try
        {
            // Both paths are normalised, and the folder gets exactly one trailing separator so
            // that "C:\\T" does not match "C:\\T2\\f.xml". Any exception from GetFullPath, such as
            // illegal characters, returns false.
            string baseFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fileFull = Path.GetFullPath(file);
            return fileFull.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// 生成上传文件
    /// </summary>
    /// <param name="upLoads"></param>
    /// <returns></returns>
    private List<string> GenerateFile(UpLoadCollection upLoads)
    {
        // Stores each upload's content and returns the stored paths in upload order;
        // AnalyseUploadFile pairs this list with the uploads by position.
        List<string> files = new List<string>();
        foreach (UpLoadInfo info in upLoads)
        {
            string fName = info.FUpload.FileName;
            try
            {
                // A name that fails the file-name check stops the whole batch: a client alert is
                // registered and an empty list is returned.
                fName = RequestChecker.GetCleanFileName(fName);
            }
            catch (Exception ex)
            {
                ClientScript.RegisterStartupScript(GetType(), "filetypeerror_js",
                                                   "if(document.getElementById('dataload').style.display == 'block')document.getElementById('dataload').style.display = 'none';Talert('" + ex.Message + "');clickok = function (){ frameElement.modalDialog.modal('hide');}",
                                                   true);
                return new List<string>();
            }
            if (!string.IsNullOrEmpty(fName))
            {
                string localFile = string.Empty;
                //传输一次失败的情况下再尝试10次
                for (int j = 10; j > 0; j--)
                {
                    UploadParam param = UploadParam.BuildUploadParamWithTimeSpan(fName, info.FUpload.FileContent,
                        UploadPosition.GeneratePosition);
                    localFile = TPlusFileHelper.Upload(param);
                    if (File.Exists(localFile))
                    {
                        break;
                    }
                    Thread.Sleep(1000);
                }
                files.Add(localFile);
            }
        }
        return files;
    }
    /// <summary>
    /// 分析文件
    /// </summary>
    /// <param name="fileList"></param>
    /// <param name="upLoads"></param>
    /// <param name="flags"></param>
    /// <param name="files"></param>
    /// <param name="list"></param>
    /// <returns></returns>
    private string AnalyseUploadFile(List<string> fileList, UpLoadCollection upLoads, ref List<bool> flags, ref ArrayList files, ref List<OperateLogs> list)
    {
        // Imports each upload in turn, pairing it with fileList by index. Results go into flags,
        // files and list. On a failure it either returns an alert script (single upload) or writes
        // an error file and continues (several uploads). It returns an empty string when the loop
        // completes.
        int i = 0;
        foreach (UpLoadInfo info in upLoads)
        {
            //获取文件名
            string fName = info.FUpload.FileName;
            string postName = info.VoucherName;
            string localFile = fileList[i];
            i++;
            // Option controls are read on the pool thread after the request has ended; their
            // values are those posted with the OK click.
            bool isClear = RButtClear.Checked;
            bool isVouClear = btnVouClear.Checked;
            bool isNewInsert = rbtnNewImport.Checked;
            bool isAutoNewCode = rbtnNewCode.Checked;
            // Each upload starts as false; only the single-upload failure path below replaces it
            // with true.
            flags.Add(false);
            string title = string.Empty;
            try
            {
                ImportExportService impService = new ImportExportService();
                VoucherType recordType = impService.GetRecordType(postName);
                VoucherType impType = TypeTransfer.GetTypebyNum(info.DisposalType);
                DateTime now = DateTime.Now;
                // Inventory, Partner and the two price books use the temp-table path; every other
                // template goes through DTO conversion in the else branch.
                if (postName == "Inventory" || postName == "Partner" || postName == "CustomerInventoryPrice" || postName == "InventoryPrice")
                {
                    bool isOverride = false;
                    // Override is considered only for the two price books and comes from the
                    // override checkbox.
                    if (postName == "CustomerInventoryPrice" || postName == "InventoryPrice")
                    {
                        isOverride = chkOverrideImport.Checked;
                    }
                    ImportAndExport impExp = ImportExportFactory.GetImportExportService(recordType, postName);
                    Ufida.T.EAP.Domains.DTO metaData = impService.GetDetaMeta(postName, recordType);
                    if (metaData != null)
                    {
                        object titleValue = metaData.GetFieldValue("Title");
                        if (titleValue != null)
                        {
                            title = titleValue.ToString();
                        }
                    }
                    Dictionary<string, Dictionary<string, object>> firstFields;
                    Dictionary<string, Dictionary<string, object>> secondFields;
                    Dictionary<string, string> firstTitles;
                    Dictionary<string, string> secondTitles;
                    Dictionary<string, string> firstTables = new Dictionary<string, string>();
                    Dictionary<string, string> secondTables = new Dictionary<string, string>();
                    Dictionary<string, List<SqlBulkCopyColumnMapping>> firstMappings;
                    Dictionary<string, List<SqlBulkCopyColumnMapping>> secondMappings;
                    OperateLogs logs = null;
                    try
                    {
                        try
                        {
                            // The Excel rows are first loaded as they are into first-layer temp
                            // tables, and the failure count of the table named after the post name
                            // decides the next step.
                            firstTables = impExp.CreateTempTable(metaData, localFile, (int)recordType, out firstFields, out firstTitles, out firstMappings);
                            impExp.ExcelToTempTable(metaData, localFile, firstTables, firstMappings);
                            bool isImportStopped = CheckBoxStop.Checked;
                            BaseIOData ioData = new BaseIOData();
                            IImportExport importExport = ServiceFactory.getService() as IImportExport;
                            logs = ioData.GennerateLogsForFirtTableLayer(postName, firstTables);
                            int failedCount = importExport.GetImportFailedCount(firstTables[postName]);
                            // With no first-layer failures, the rows are copied into typed
                            // second-layer tables and imported, with or without overriding
                            // records. With failures, the failure log is built from the first
                            // layer and nothing is imported.
                            if (failedCount == 0)
                            {
                                secondTables = impExp.CreateSecondLayerTempTable(metaData, localFile, (int)recordType, out secondFields, out secondTitles, out secondMappings);
                                impExp.TempTableToSecondLayerTempTable(metaData, firstTables, secondTables, postName, postName, firstMappings, secondMappings);
                                if ((postName == "CustomerInventoryPrice" || postName == "InventoryPrice") && isOverride)
                                {
                                    logs = ioData.ImportDataWithOverRecords(postName, secondTables, secondFields, secondTitles, isClear, isImportStopped, false);
                                }
                                else
                                {
                                    logs = ioData.ImportData(postName, secondTables, secondFields, secondTitles, isClear, isImportStopped, false);
                                }
                                fName = impExp.GenerateFailLogNew(secondTables, recordType, metaData, logs);
                            }
                            else
                            {
                                fName = impExp.GenerateFailLogForVarcharTempTable(firstTables, recordType, metaData, logs);
                            }
                            if (File.Exists(localFile))
                            {
                                File.Delete(localFile);
                            }
                        }
                        catch (BusinessException bex)
                        {
                            // A business exception is rethrown carrying only its operating value
                            // as the message.
                            throw new Exception(bex.OperatingValue);
                        }
                        catch (Exception ex)
                        {
                            // Messages carrying the template-error marker are prefixed with the
                            // template title. An inner "templateerror:" message becomes the
                            // price-template resource error. Anything else becomes a generic
                            // resource message, formatted with the archive title.
                            if (ex.Message.Contains("模板不正确:"))
                            {
                                throw new Exception((metaData as VoucherInfo).Title + ex.Message);
                            }
                            if (ex.InnerException != null && ex.InnerException.Message.Contains("templateerror:"))
                            {
                                string templateError = ResourceHelper.GetResourceValue("AA", "AA_CustomerInventoryPrice_TemplateError");
                                throw new Exception(templateError);
                            }
                            string archiveTitle = string.Empty;
                            if (postName == "CustomerInventoryPrice")
                            {
                                archiveTitle = "客户价格本";
                            }
                            else if (postName == "InventoryPrice")
                            {
                                archiveTitle = "存货价格本";
                            }
                            else
                            {
                                archiveTitle = (metaData as VoucherInfo).Title;
                            }
                            string errMsg = string.Format(ResourceHelper.GetResourceValue("Account", "Account1070"), archiveTitle);
                            throw new Exception(errMsg);
                        }
                    }
                    finally
                    {
                        //清理临时表
                        if (firstTables.Count != 0)
                        {
                            // Temp tables of both layers are dropped whether the import succeeded
                            // or threw; a layer that was never created is an empty dictionary and
                            // is skipped.
                            impExp.DropTempTable(firstTables);
                        }
                        if (secondTables.Count != 0)
                        {
                            impExp.DropTempTable(secondTables);
                        }
                    }
                    if (logs != null)
                    {
                        logs.Title = title;
                        list.Add(logs);
                        // A non-zero Count means failed rows were logged, so the failure file
                        // returned by the log builder is queued for the result zip.
                        if (logs.Count > 0)
                        {
                            files.Add(fName);
                        }
                    }
                }
                else
                {
                    Ufida.T.EAP.Domains.DTO metaData = impService.GetDetaMeta(postName, impType);
                    if (metaData != null)
                    {
                        object titleValue = metaData.GetFieldValue("Title");
                        if (titleValue != null)
                        {
                            title = titleValue.ToString();
                        }
                    }
                    ImportAndExport impExp = ImportExportFactory.GetImportExportService(impType, postName);
                    // Converts the Excel file to DTOs, then deletes the stored file; a deletion
                    // error is only logged so the import continues.
                    IList dtos = impExp.TransferExcelToDTOS(metaData, localFile, isClear, impType);
                    logSrv.Warn("导入1");
                    if (File.Exists(localFile))
                    {
                        logSrv.Warn("导入2");
                        try
                        {
                            File.Delete(localFile);
                        }
                        catch (Exception ex)
                        {
                            logSrv.Warn(ex.Message + ex.StackTrace);
                        }
                    }
                    logSrv.Warn("导入3");
                    bool isImportStopped = CheckBoxStop.Checked;
                    // For these price templates each DTO receives the inventory unit barcode
                    // dictionary before import.
                    if (postName == "DepartmentInventoryPrice" || postName == "VendorInventoryPrice" || postName == "PartnerClassPrice"
                        || postName == "StoreInventoryPrice" || postName == "InventoryCountLevelPrice")
                    {
                        IPriceStrategyService priceService = ServiceFactory.getService() as IPriceStrategyService;
                        Dictionary<string, string> barCodeDict = priceService.GetInventotyUnitBarCodeDic();
                        for (int j = 0; j < dtos.Count; j++)
                        {
                            if (dtos[j] is Ufida.T.EAP.Domains.DTO)
                            {
                                (dtos[j] as Ufida.T.EAP.Domains.DTO).SetFieldValue("InventotyUnitBarCode", barCodeDict);
                            }
                        }
                    }
                    // When document import yields more than one DTO, only the first carries the
                    // new-insert choice.
                    if (dtos.Count > 1 && dtos[0] != null && postName == "DocImportExport")
                    {
                        (dtos[0] as Ufida.T.EAP.Domains.DTO).SetFieldValue("IsNewInsert", isNewInsert);
                    }
                    #region  记录仓库的导入来源
                    // Warehouses imported here are tagged with their import origin.
                    if (postName.ToLower() == "warehouse")
                    {
                        for (int j = 0; j < dtos.Count; j++)
                        {
                            if (dtos[j] is Ufida.T.EAP.Domains.DTO)
                            {
                                (dtos[j] as Ufida.T.EAP.Domains.DTO).SetFieldValue("fromwhere", "fromimport");
                            }
                        }
                    }
                    #endregion
                    if (recordType == VoucherType.dtVoucher)
                    {
                        bool isSendMsg = chkImportMsg.Checked;
                        // For voucher templates the code, clear, new-insert and message flags are
                        // set on every DTO except the last one.
                        for (int j = 0; j < dtos.Count - 1; j++)
                        {
                            (dtos[j] as Ufida.T.EAP.Domains.DTO).SetFieldValue("IsAutoNewCode", isAutoNewCode);
                            (dtos[j] as Ufida.T.EAP.Domains.DTO).SetFieldValue("IsClear", isVouClear);
                            (dtos[j] as Ufida.T.EAP.Domains.DTO).SetFieldValue("IsNewInsert", false);
                            (dtos[j] as Ufida.T.EAP.Domains.DTO).SetFieldValue("IsSendMsg", isSendMsg);
                        }
                    }
                    // Post-processing follows the insert: BOM versions are updated from the
                    // imported DTOs, and inventory locations use the time captured before the
                    // import started.
                    OperateLogs importLogs = InsertData(metaData, postName, dtos, isImportStopped);
                    if (postName == "BOM")
                    {
                        impExp.UpdateBomForImportedVersion(dtos);
                    }
                    if (postName == "InvLocation")
                    {
                        impExp.UpdateInventoryLocation(now);
                    }
                    OperateLogs resultLogs;
                    // Original-type imports pass their log through ParseOperateLog, which can
                    // spread a single header failure over detail rows.
                    if (impType == VoucherType.dtOriginal)
                    {
                        VoucherInfo vInfo = metaData as VoucherInfo;
                        resultLogs = ParseOperateLog(vInfo, importLogs);
                    }
                    else
                    {
                        resultLogs = importLogs;
                    }
                    if (resultLogs != null)
                    {
                        resultLogs.Title = title;
                        list.Add(resultLogs);
                        if (resultLogs.Count > 0)
                        {
                            fName = impExp.GenerateFailLog(resultLogs, impType, metaData);
                            files.Add(fName);
                        }
                    }
                }
                // After any successful import, enum imports resync the two enum tables and other
                // imports resync by post name. A sync failure is rethrown and handled like an
                // import failure.
                try
                {
                    ISyncDataCommonService syncService = ServiceFactory.getService() as ISyncDataCommonService;
                    if (impType == VoucherType.dtEnum)
                    {
                        syncService.NewSingleArchiveSyncTableAllSolution("Eap_EnumDTO");
                        syncService.NewSingleArchiveSyncTableAllSolution("Eap_EnumItemDTO");
                    }
                    else
                    {
                        syncService.SyncDataForImport(postName);
                    }
                }
                catch (Exception syncEx)
                {
                    throw syncEx;
                }
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                // Quotes and line breaks are removed so the message fits inside the single-quoted
                // Talert literal of the returned script.
                msg = msg.Replace("'", "").Replace("\"", "").Replace("\r", "").Replace("\n", "");
                string js = "function AlertMsg(){ Talert('" + msg + "',5);clickok=function(){ }} document.getElementById(\"btnMsg\").click();";
                // With one upload, its flag is replaced with true, an empty log entry is added,
                // the grid is reloaded and the alert script is returned at once, so
                // CheckUploadFile is not called.
                if (upLoads.Count == 1)
                {
                    flags.RemoveAt(flags.Count - 1);
                    flags.Add(true);
                    OperateLogs oprt = new OperateLogs();
                    oprt.VoucherName = postName;
                    oprt.Title = title;
                    list.Add(oprt);
                }
                else
                {
                    // With several uploads, the stored Excel file is deleted and the error text is
                    // written to "<ticks>_<title>.txt" under the Templates folder, e.g.
                    // "<ticks>_Inventory.txt"; BuildFileName later strips the prefix when zipping.
                    string errorMsg = ex.Message;
                    OperateLogs oprt = new OperateLogs();
                    oprt.VoucherName = postName;
                    oprt.SucceedCount = 0;
                    oprt.Title = title;
                    list.Add(oprt);
                    if (File.Exists(localFile))
                    {
                        File.Delete(localFile);
                    }
                    fName = title + ".txt";
                    localFile = path + "\\" + DateTime.Now.Ticks + "_" + fName;
                    using (StreamWriter sw = new StreamWriter(localFile))
                    {
                        sw.Write(errorMsg);
                        files.Add(localFile);
                    }
                }
                if (upLoads.Count > 1)
                {
                    continue;
                }
                LoadData();
                return js;
            }
        }
        // Runs once after every upload has been processed; the empty return tells ExecUpload to
        // build the result with CheckUploadFile.
        VoucherHelper.Refresh();
        return string.Empty;
    }

    /// <summary>
    /// 检查导入结果并生成失败清单
    /// </summary>
    /// <param name="flags"></param>
    /// <param name="files"></param>
    /// <param name="list"></param>
    /// <returns></returns>
    private string CheckUploadFile(List<bool> flags, ArrayList files, List<OperateLogs> list)
    {
        // allSucceed becomes false as soon as any flag is false; since each upload adds false, any
        // upload reaching here leads to the log branch.
        bool allSucceed = true;
        foreach (bool flag in flags)
        {
            if (!flag)
            {
                allSucceed = flag;
            }
        }
        if (files.Count > 0 || !allSucceed)
        {
            // The zip name is the current ticks plus a resource name. BuildFileName moves the
            // queued failure files into it, and its name and the logs are cached for the log
            // dialog.
            string fName = DateTime.Now.Ticks + "_" + ResourceHelper.GetResourceValue("Account", "Account1178") + ".zip";
            string zipFile = path + "\\" + fName;
            BuildFileName(files, path, zipFile);
            SetCache(cacheNameKey, "OperateLogs", list, false);
            SetCache(cacheNameKey, "FileName", fName, false);
            // Script that hides the loader and opens the log dialog, reloading the page when the
            // dialog closes, with a resource alert if it cannot open.
            string js = "try{if(top.window.befload)top.window.befload.style.display='none';window.showModalDialog('SM/DTS/ImportOperateLog.aspx',self,'dialogWidth:540px; dialogHeight:410px;status:no;help:no;center:yes ',function (val) {  Reload(); });}catch(e){top.window.Talert('" + ResourceHelper.GetResourceValue("Account", "Account1453") + "',5);}";
            LoadData();
            oprtLog.AddLog(BringType.Import, "SYS", "SYS9102", ResourceHelper.GetResourceValue("Account", "Account1139"), Status.Success, "", "");
            return js;
        }
        return "if(top.window.befload)top.window.befload.style.display='none';";
    }

    private void SetUploadResult(IAsyncResult callBack)
    {
        try
        {
            // Runs on the pool thread when ExecUpload ends; EndInvoke on the delegate taken from
            // the AsyncResult returns its script, which is stored for GetUploadResult.
            ExecUploadHandler handler = ((AsyncResult)callBack).AsyncDelegate as ExecUploadHandler;
            string retValue = handler.EndInvoke(callBack);
            callBack.AsyncWaitHandle.Close();
            SetCache(_cacheDataKey, _cacheDataKey, retValue, false);
        }
        catch (Exception ex)
        {
            logSrv.Error(ex.Message);
            logSrv.Error(ex.StackTrace);
            try
            {
                // The wait handle is also closed on failure, and errors from closing are logged
                // only.
                callBack.AsyncWaitHandle.Close();
            }
            catch(Exception ex2)
            {
                logSrv.Error(ex2.Message);
                logSrv.Error(ex2.StackTrace);
            }
        }
        finally
        {
            try
            {
                // Whatever happened, the business-code mutexes registered for this import are
                // released and their cache entry removed; errors here are swallowed.
                Hashtable table = GetCache(cacheNameMutexKey, "bizCodeTb", false) as Hashtable;
                ClearMutexByBizCode(table);
                RemoveCache(cacheNameMutexKey, false);
            }
            catch
            {
                //将异步的错误屏蔽释放
            }
        }
    }

    /// <summary>
    /// 生成作业文件名称
    /// </summary>
    /// <param name="files"></param>
    /// <param name="path"></param>
    /// <param name="fName"></param>
    private void BuildFileName(ArrayList files, string path, string fName)
    {
        // Waits in 10 ms steps until the shared "ImportReName" granule lock is free and then takes
        // it. This keeps imports that share the Templates folder from interleaving renames of
        // files that end up with the same name. The lock is released in the finally block.
        IGranuleLockService iGls = ServiceFactory.getService() as IGranuleLockService;
        bool tranTag = true;
        while (tranTag)
        {
            string clsName = "ImportReName";
            string suserId = null;
            if (iGls.IsLocked(clsName, ref suserId))
            {
                Thread.Sleep(10);
                continue;
            }
            tranTag = false;
            iGls.AddLock(clsName, suserId);
            try
            {
                for (int i = 0; i < files.Count; i++)
                {
                    string oldFileName = files[i].ToString();
                    FileInfo fi = new FileInfo(oldFileName);
                    // Drops everything up to the first underscore, e.g. "638_Inventory.txt"
                    // becomes "Inventory.txt", overwriting any existing file of that name, and the
                    // list is updated to the new paths.
                    string newFilename = path + "\\" + fi.Name.Substring(fi.Name.IndexOf("_") + 1);
                    if (File.Exists(newFilename))
                    {
                        File.Delete(newFilename);
                    }
                    File.Move(oldFileName, newFilename);
                    files[i] = newFilename;
                }
                if (files.Count > 0)
                {
                    // Zips the renamed files from the Templates folder into the target zip, then
                    // deletes the loose files.
                    ZIPPER zipper = new ZIPPER();
                    zipper.FolderToZIP = path;
                    zipper.FileNamesToZIP = files;
                    zipper.FileNameZipped = fName;
                    zipper.ZipFiles();
                    foreach (string file in files)
                    {
                        if (File.Exists(file))
                        {
                            File.Delete(file);
                        }
                    }
                    zipper.Dispose();
                }
            }
            finally
            {
                iGls.ReleaseLock(clsName);
            }
        }
    }

    /// <summary>
    /// 将表头在前的单据失败日志拆分到明细行
    /// </summary>
    /// <param name="vInfo"></param>
    /// <param name="oLogs"></param>
    /// <returns></returns>
    private OperateLogs ParseOperateLog(VoucherInfo vInfo, OperateLogs oLogs)
    {
        // Only a log with exactly one entry whose DTO has a true "TableFrist" value is split. Each
        // child row, in every table of the voucher, gets its own failure entry with the same
        // message. Example: one header failure with three detail rows yields three entries,
        // keeping SucceedCount and VoucherName.
        if (oLogs.Count == 1)
        {
            Ufida.T.EAP.Domains.DTO dto = oLogs[0].Dto;
            object tableFirst = dto.GetFieldValue("TableFrist");
            if (tableFirst != null)
            {
                bool isTableFirst = Convert.ToBoolean(tableFirst);
                if (isTableFirst)
                {
                    OperateLogs newLogs = new OperateLogs();
                    newLogs.SucceedCount = oLogs.SucceedCount;
                    newLogs.VoucherName = oLogs.VoucherName;
                    foreach (TableInfo table in vInfo.Tables)
                    {
                        IList children = DTOHelper.GetChildList(dto, table.ParentFieldName);
                        foreach (Ufida.T.EAP.Domains.DTO child in children)
                        {
                            newLogs.Add(new FailLogDTO(oLogs[0].FailMsg, child));
                        }
                    }
                    return newLogs;
                }
            }
        }
        return oLogs;
    }
    #endregion

    #region 下载压缩文件

    private void DownFile(string fileName)
    {
        if (fileName != null && fileName.Trim().Length > 0)
        {
            // Sends the file as an attachment under its URL-path-encoded name. The true argument
            // reads the file into memory, so it can be deleted right after.
            Response.ContentType = "application/octet-stream";
            System.IO.FileInfo FileInfo = new System.IO.FileInfo(fileName);
            Response.AddHeader("Content-Disposition", "attachment;filename=" + Server.UrlPathEncode(FileInfo.Name));
            Response.WriteFile(fileName, true);

            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
        }
    }

    #endregion

    #region 插入数据
    /// <summary>
    /// 调用导入服务插入数据
    /// </summary>
    /// <param name="metaData">业务单据模版</param>
    /// <param name="voucherName">业务名称</param>
    /// <param name="dtos"></param>
    /// <param name="isImportStopped">是否导入停用的资料</param>
    /// <returns></returns>
    private OperateLogs InsertData(Ufida.T.EAP.Domains.DTO metaData, string voucherName, IList dtos, bool isImportStopped)
    {
        IDataTransfer iImport = ImportExportFactory.GetImportExportService();
        OperateLogs logs;
        bool isPrice = false;
        if (group.Equals("Price", StringComparison.CurrentCultureIgnoreCase))
        {
            isPrice = true;
        }
        // The override flag is passed to the import service only when the current group is Price
        // and the override checkbox is checked.
        if (isPrice && chkOverrideImport.Checked)
        {
            logs = iImport.ImportData(metaData, voucherName, dtos, isImportStopped, true);
        }
        else
        {
            logs = iImport.ImportData(metaData, voucherName, dtos, isImportStopped);
        }
        return logs;
    }
    #endregion

    #region 表格事件

    protected void GridViewImport_RowCreated(object sender, GridViewRowEventArgs e)
    {
        // The first cell is hidden in every row, the header included.
        e.Row.Cells[0].Visible = false;
    }

    protected void ImportDataGrid_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // The header row is bound before the data rows, so the select-all box's client ID is
        // recorded in cbAllId in time for each data row's CheckChange call.
        if (e.Row.RowType == DataControlRowType.Header)
        {
            CheckBox cbAll = e.Row.Cells[0].FindControl("CheckBoxAllSelect") as CheckBox;
            if (cbAll != null)
            {
                cbAllId = cbAll.ClientID;
            }
        }
        else if (e.Row.RowType == DataControlRowType.DataRow || e.Row.RowState == DataControlRowState.Alternate)
        {
            CheckBox cb = e.Row.Cells[2].FindControl("CheckBoxSelect") as CheckBox;
            FileUpload fl = e.Row.Cells[3].FindControl("FileUpLoad") as FileUpload;
            // Print-template rows hide the FileUpload and show the multi-file input. Its onchange
            // writes the chosen names into the row's uploadFiles field, which GetPrintUploadInfo
            // reads.
            if (group.Equals("PrintTemp", StringComparison.CurrentCultureIgnoreCase))
            {
                HtmlInputFile fileInput = e.Row.Cells[3].FindControl("fileInput") as HtmlInputFile;
                HtmlInputControl uploadFiles = e.Row.Cells[3].FindControl("uploadFiles") as HtmlInputControl;
                fl.Visible = false;
                fileInput.Style["display"] = "block";
                cb.Attributes["onclick"] = " CheckChange(this,'" + fileInput.ClientID + "','" + cbAllId + "');";
                fileInput.Attributes["onchange"] = "multiFileUpload(this,'" + uploadFiles.ClientID + "');";
            }
            else
            {
                cb.Attributes["onclick"] = " CheckChange(this,'" + fl.ClientID + "','" + cbAllId + "');";
            }
        }
        // Registers each row's checkbox, FileUpload and uploadFiles client IDs in client-side
        // arrays, so client script can reach every row's controls.
        CheckBox rowCheckBox = e.Row.FindControl("CheckBoxSelect") as CheckBox;
        if (rowCheckBox != null)
        {
            Page.ClientScript.RegisterArrayDeclaration("ClientCheckBoxControls", "'" + rowCheckBox.ClientID + "'");
        }
        FileUpload rowFileUpload = e.Row.FindControl("FileUpload") as FileUpload;
        if (rowFileUpload != null)
        {
            Page.ClientScript.RegisterArrayDeclaration("ClientFileUploadControls", "'" + rowFileUpload.ClientID + "'");
        }
        HtmlInputControl rowUploadFiles = e.Row.FindControl("uploadFiles") as HtmlInputControl;
        if (rowUploadFiles != null)
        {
            Page.ClientScript.RegisterArrayDeclaration("ClientFileControls", "'" + rowUploadFiles.ClientID + "'");
        }
    }

    protected void ImportDataGrid_RowCreated(object sender, GridViewRowEventArgs e)
    {
    }

    protected void BtnUpload_Click(object sender, EventArgs e)
    {
    }

    #endregion
}
