/*
 * Serves a dialog page that lets a user browse import templates as a two-level tree and download
 * the chosen ones as one zip archive. The client calls LoadTemplates first with "root" to get
 * group nodes, then with a group name to get that group's leaf nodes. Both calls fetch the import
 * groups, append user-defined dictionary and enum entries, and prune templates the current user
 * may not read through the four FunctionAuth methods. Each leaf's Value carries
 * "Name,DisposalType", which the client sends back to GenerateTemplate; that method builds each
 * template file, moves the files into the Templates folder, zips them and returns the zip name.
 */
using System;
using System.Web;
using System.Data;
using Ufida.T.EAP.Aop;
using System.Collections;
using System.IO;
using System.Web.UI;
using System.Collections.Generic;
using Ufida.T.EAP;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using AjaxPro;
using Ufida.T.EAP.DTS.Interface;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.EAP.Privilege.DTO;
using Ufida.T.EAP.Interface;
using Ufida.T.SM.AccountOption.Interface;
using Ufida.T.EAP.CommonInterface.SystemManagement;
using Ufida.T.SM.CommonInterface;
using Ufida.T.BAP.Web.ImportExport;
using Ufida.T.BAP.Web.Base;
// using Ufida.T.EAP.DTO.Interface; nothing here uses it, and in the one-assembly build that namespace would hide the class Ufida.T.EAP.Domains.DTO
using Ufida.T.EAP.CommonDTO;
using Ufida.T.EAP.DTS.DTO;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.DTOAndExcelTransfer;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.Domains;
using Zip.Utility;
using Ufida.T.SM.VoucherSetting.Interface;
using Ufida.T.SM.VoucherSetting.DTO;
using Ufida.T.SM.FunctionAuth.Interface;
using Ufida.T.AA.DTO;
using Ufida.T.AA.Interface;
using Ufida.T.AA.DTO.UserDefineArticle;
using Ufida.T.AA.Interface.UserDefineArticle;

/// <summary>
/// Implements IRequiresSessionState so ASP.NET gives the page read/write session access, on top of
/// whatever DialogPageBase provides.
/// </summary>
public  class DownLoadTemplate : DialogPageBase, System.Web.SessionState.IRequiresSessionState
{
    protected global::System.Web.UI.WebControls.Button ButtOk;
    protected global::System.Web.UI.WebControls.Button ButtCancel;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// The markup's ValidateRequestMode="Disabled": Mono's System.Web has no such member, so its
    /// parser needs one here; web.config's <pages validateRequest="false"> turns request
    /// validation off already.
    /// </summary>
    public new ValidateRequestMode ValidateRequestMode { get; set; }

    /// <summary>
    /// Set in Page_Load to the Templates folder under the application root; only the postback
    /// handler reads it, while GenerateTemplate computes its own copy.
    /// </summary>
    private string path;
    
    /// <summary>
    /// Services are resolved once per page instance; a field filled with "as" is null when the
    /// factory's object does not implement that interface.
    /// </summary>
    IDTS dts = ServiceFactory.getService() as IDTS;

    protected DefaultProfile Profile
    {
        get { return Context.Profile as DefaultProfile; }
    }
    protected HttpApplication ApplicationInstance
    {
        get
        {
            return Context.ApplicationInstance;
        }
    }

    IVoucherService voucherInfoService = ServiceFactory.getService() as IVoucherService;
    IOperationLogService oprtLog = (IOperationLogService)ServiceFactory.getService();
    AccountInfo aInfo = (AccountInfo)ServiceFactory.getService() as AccountInfo;
    IAccountOptionService accountOptionService = ServiceFactory.getService() as IAccountOptionService;
    IMelverelGridService editTable = ServiceFactory.getService() as IMelverelGridService;

    /// <summary>
    /// True only when that account option's Value is exactly "1"; LoadTemplates uses it to keep the
    /// Store template visible to non-host users.
    /// </summary>
    private bool IsDisplayStore()
    {
        AccInformationDTO accDTO = accountOptionService.GetAccountInfo("", "APP_Lanmeria_Franchise");
        if (accDTO.Value == "1")
        {
            return true;
        }
        return false;
    }

    [AjaxMethod]
    public List<TreeNodeInfo> LoadTemplates(string value)
    {
        // The group list is local to this call, so the additions and in-place pruning below change
        // only what this request returns.
        IList<TemplateGroupDTO> tGroupDts = dts.GetTemplateGroups(DTSTypeEnum.Import);
        AddArticleDict(ref tGroupDts);
        AddEnum(ref tGroupDts);

        List<TreeNodeInfo> tnInfos = new List<TreeNodeInfo>();
        AccInformationDTO accInfo = accountOptionService.GetAccountInfo("PS");
        // Each option counts as enabled only when its Value equals "1"; a null Value would throw
        // here.
        bool isExistPS = accInfo.Value.Equals("1");

        AccInformationDTO stdIERPInfo = accountOptionService.GetAccountInfo("StdIERP");
        bool isExistStdIerp = stdIERPInfo.Value.Equals("1");

        AccInformationDTO stdAccount = accountOptionService.GetAccountInfo("StdAccount");
        bool stdAccountValue = stdAccount.Value.Equals("1");

        AccInformationDTO ledger = accountOptionService.GetAccountInfo("Ledger");
        bool ledgerValue = ledger.Value.Equals("1");
        IUserService userInfo = (IUserService)ServiceFactory.getService();
        UserDTO uDTO = userInfo.GetCurrentUser();
        // The user counts as the host organisation only when IdMarketingOrgan prints as "1"; this
        // flag gates the Price group and the list of hidden templates for non-hosts.
        bool isHost = false;
        if ((uDTO.IdMarketingOrgan).ToString().ToLower().Equals("1"))
        {
            isHost = true;
        }

        AccInformationDTO saAccountInfo = accountOptionService.GetAccountInfo("SAAccount");
        if (value == ("root"))
        {
            foreach (TemplateGroupDTO tgDto in tGroupDts)
            {
                // PrintTemp is never shown as a node.
                if (tgDto.GroupName.Equals("PrintTemp", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                // Price is shown only to a host user whose account has PS or StdIERP enabled;
                // either condition failing drops the group.
                if (tgDto.GroupName.Equals("Price", StringComparison.OrdinalIgnoreCase)
                    && ((!isExistPS && !isExistStdIerp) || isHost == false))
                {
                    continue;
                }

                TreeNodeInfo pinfo = new TreeNodeInfo();
                pinfo.IsLeaf = false;
                pinfo.Text = tgDto.GroupTitle;
                pinfo.Value = tgDto.GroupName;
                
                // Each FunctionAuth call runs on every group and removes unreadable templates from
                // that group's list in place; the returned count hides a group only when its name
                // matches and nothing readable is left. A BaseRecord group with three templates,
                // all with non-blank MenuCodes the user cannot read, returns 0 and is skipped.
                int perbase = BaseRecordFunctionAuth(tgDto.TemplateDtos);
                

                if (tgDto.GroupName.Equals("BaseRecord", StringComparison.OrdinalIgnoreCase) && (perbase == 0))
                {
                    continue;
                }
                int perprice = PriceFunctionAuth(tgDto.TemplateDtos);
                if (tgDto.GroupName.Equals("Price", StringComparison.OrdinalIgnoreCase) && (perprice == 0))
                {
                    continue;
                }
                int perbegin = BeginningFunctionAuth(tgDto.TemplateDtos);
                if (tgDto.GroupName.Equals("Beginning", StringComparison.OrdinalIgnoreCase) && (perbegin == 0))
                {
                    continue;
                }
                int perVoucher = VoucherFunctionAuth(tgDto.TemplateDtos);
                if (tgDto.GroupName.Equals("Voucher", StringComparison.OrdinalIgnoreCase) && (perVoucher == 0))
                {
                    continue;
                }
                
                tnInfos.Add(pinfo);
            }
        }
        else
        {
            foreach (TemplateGroupDTO tgDto in tGroupDts)
            {
                if (value == (tgDto.GroupName))
                {
                    // Template names hidden from non-host users; Store joins them unless the
                    // account option in IsDisplayStore is set.
                    HashSet<string> setDimissionElements = new HashSet<string>();
                    setDimissionElements.Add("AMAssetBeginningVoucher");
                    setDimissionElements.Add("AssetProp");
                    setDimissionElements.Add("AssetClassTemplate");
                    setDimissionElements.Add("PositionDTO");
                    setDimissionElements.Add("BizUsageDTO");
                    setDimissionElements.Add("IncDecWay");
                    setDimissionElements.Add("HandleReason");
                    setDimissionElements.Add("Account");
                    setDimissionElements.Add("DocType");
                    setDimissionElements.Add("CommonSummaryClass");
                    setDimissionElements.Add("CommonSummary");
                    setDimissionElements.Add("CashFlowItemClass");
                    setDimissionElements.Add("CashFlowItem");
                    setDimissionElements.Add("ProcessTeam");
                    setDimissionElements.Add("Process");
                    setDimissionElements.Add("Routing");
                    setDimissionElements.Add("Equipment");
                    setDimissionElements.Add("WorkCenterClass");
                    setDimissionElements.Add("WorkCenter");
                    setDimissionElements.Add("UnqualifiedReason");
                    if (!isHost && !IsDisplayStore())
                    {
                        setDimissionElements.Add("Store");
                    }

                    IList<TemplateDTO> templates = tgDto.TemplateDtos;

                    // Prunes this group's templates before the loop below so unreadable ones never
                    // become leaves; the returned count is not needed here.
                    if (tgDto.GroupName.ToLower() == "BaseRecord".ToLower())
                    {
                        BaseRecordFunctionAuth(templates);
                    }
                    if (tgDto.GroupName.ToLower() == "Price".ToLower())
                    {
                        PriceFunctionAuth(templates);
                    }
                    if (tgDto.GroupName.ToLower() == "Beginning".ToLower())
                    {
                        BeginningFunctionAuth(templates);
                    }
                    if (tgDto.GroupName.ToLower() == "Voucher".ToLower())
                    {
                        VoucherFunctionAuth(tgDto.TemplateDtos);
                    }
                    foreach (TemplateDTO teDto in templates)
                    {
                        TreeNodeInfo cinfo = new TreeNodeInfo();
                        cinfo.IsLeaf = true;
                        cinfo.Text = teDto.Title;
                        // The comma-joined pair is parsed by GenerateTemplate, e.g. a template
                        // named Customer with DisposalType 3 gives "Customer,3".
                        cinfo.Value = teDto.Name + "," + teDto.DisposalType;
                        
                        // MarketingOrganDTO and InvBarCodeSolution are never offered as leaves,
                        // for any user.
                        if (!teDto.Name.Equals("MarketingOrganDTO") && !teDto.Name.Equals("InvBarCodeSolution"))
                        {
                            if (!isHost)
                            {
                                if (setDimissionElements.Contains(teDto.Name))
                                {
                                    continue;
                                }
                            }
                            // SaleInvoice is dropped whenever the SAAccount option is "1".
                            if (saAccountInfo.Value.Equals("1") && teDto.Name.Equals("SaleInvoice"))
                            {
                                continue;
                            }
                            tnInfos.Add(cinfo);
                        }
                    }
                    // Group names are matched exactly, so only the first matching group is
                    // expanded.
                    break;
                }
            }
        }
        return tnInfos;
    }

    private int BeginningFunctionAuth(IList<TemplateDTO> templates)
    {
        IHoldFunctionAuthService iHFAService = ServiceFactory.getService() as IHoldFunctionAuthService;
        IUserService iUser = (IUserService)ServiceFactory.getService();
        UserDTO uDTO = iUser.GetCurrentUser();
        int j = templates.Count;
        // Walks backwards so removing an element only shifts entries already visited.
        for (int i = j - 1; i >= 0; i--)
        {
            bool hasRead = false;
            // Fixed template names are tied to fixed menu codes; any other name falls back to the
            // voucher type whose VoucherName equals the template name.
            if (templates[i].Name.Equals("AMAssetBeginningVoucherDepr") || templates[i].Name.Equals("AMAssetBeginningVoucherAmor")
                || templates[i].Name.Equals("AMAssetBeginningVoucherMC") || templates[i].Name.Equals("AMAssetBeginningVoucherSim"))
            {
                hasRead = iHFAService.IsHasAuth(uDTO.ID.ToString(), "AM1020", "Read");
            }
            else if (templates[i].Name.Equals("AccountAuxPeriodBeginDetail") || templates[i].Name.Equals("AccountAuxPeriodBegin")
                || templates[i].Name.Equals("AccountPeriodBegin"))
            {
                hasRead = iHFAService.IsHasAuth(uDTO.ID.ToString(), "SYS09102", "Read");
            }
            else if (templates[i].Name.Equals("PeriodBeginNoArrival"))
            {
                hasRead = iHFAService.IsHasAuth(uDTO.ID.ToString(), "SYS0914", "Read");
            }
            else if (templates[i].Name.Equals("ArapOriginalAmount"))
            {
                hasRead = iHFAService.IsHasAuth(uDTO.ID.ToString(), "SYS0912", "Read");
            }
            else if (templates[i].Name.Equals("CashFlowPeriodBegin"))
            {
                hasRead = iHFAService.IsHasAuth(uDTO.ID.ToString(), "SYS09104", "Read");
            }
            else if (templates[i].Name.Equals("cashAccountPeriodBeginning"))
            {
                hasRead = iHFAService.IsHasAuth(uDTO.ID.ToString(), "SYS0913", "Read");
            }
            else if (templates[i].Name.Equals("PeriodStartOfStock"))
            {
                hasRead = iHFAService.IsHasAuth(uDTO.ID.ToString(), "SYS0911", "Read");
            }
            else
            {
                string voucherTypeCode = GetVoucherTypeByVoucherName(templates[i].Name);
                if (!string.IsNullOrEmpty(voucherTypeCode))
                {
                    hasRead = iHFAService.IsHasAuth(uDTO.ID.ToString(), voucherTypeCode, "Read");
                }
                else
                {
                    // A template with no matching voucher type is kept without a permission check.
                    hasRead = true;                    
                }
            }

            if (!hasRead)
            {
                templates.Remove(templates[i]);
            }
        }
        return templates.Count;
    }

    private int VoucherFunctionAuth(IList<TemplateDTO> templates)
    {
        IUserService iUser = (IUserService)ServiceFactory.getService();
        UserDTO uDTO = iUser.GetCurrentUser();
        IHoldFunctionAuthService iHFAService = ServiceFactory.getService() as IHoldFunctionAuthService;
        int j = templates.Count;
        for (int i = j - 1; i >= 0; i--)
        {
            bool hasRead = false;
            if (templates[i].Name.Equals("DocImportExport"))
            {
                hasRead = iHFAService.IsHasAuth(uDTO.ID.ToString(), "GL0101", "Read");
            }
            else if (templates[i].Name.Equals("AMAssetVoucherDepr") || templates[i].Name.Equals("AMAssetVoucherAmor")
                    || templates[i].Name.Equals("AMAssetVoucherMC") || templates[i].Name.Equals("AMAssetVoucherSim"))
            {
                hasRead = iHFAService.IsHasAuth(uDTO.ID.ToString(), "AM1020", "Read");
            }
                
            else
            {
                string voucherTypeCode = GetVoucherTypeByVoucherName(templates[i].Name);
                if (!string.IsNullOrEmpty(voucherTypeCode))
                {
                     // The SA04 voucher type is readable with Read rights on either SA04 or SA17.
                     if (voucherTypeCode.ToLower()=="SA04".ToLower())
                     {
                         hasRead = iHFAService.IsHasAuth(uDTO.ID.ToString(), "SA04", "Read") 
                             || iHFAService.IsHasAuth(uDTO.ID.ToString(), "SA17", "Read");
                     }
                    else
                     {
                         hasRead = iHFAService.IsHasAuth(uDTO.ID.ToString(), voucherTypeCode, "Read");
                     }
                      
                }
                else
                {
                    hasRead = true;
                }
            }

            if (!hasRead)
            {
                templates.Remove(templates[i]);
            }
        }
        return templates.Count;
    }

    private int BaseRecordFunctionAuth(IList<TemplateDTO> templates)
    {
        IUserService iUser = (IUserService)ServiceFactory.getService();
        UserDTO uDTO = iUser.GetCurrentUser();
        IHoldFunctionAuthService iHFAService = ServiceFactory.getService() as IHoldFunctionAuthService;
        int j = templates.Count;
        for (int i = j - 1; i >= 0; i--)
        {
            bool hasRead = false;
            // Templates with a blank or whitespace MenuCode are always kept; only those with a
            // code need Read rights on it.
            if (!string.IsNullOrWhiteSpace(templates[i].MenuCode))
            {
                hasRead = iHFAService.IsHasAuth(uDTO.ID.ToString(), templates[i].MenuCode, "Read");
                if (!hasRead)
                {
                    templates.Remove(templates[i]); 
                }
            }
        }
        return templates.Count;
    }

    /// <summary>
    /// Same rule as BaseRecordFunctionAuth: blank MenuCode keeps the template, otherwise Read
    /// rights on that code are required.
    /// </summary>
    private int PriceFunctionAuth(IList<TemplateDTO> templates)
    {
        IUserService iUser = (IUserService)ServiceFactory.getService();
        UserDTO uDTO = iUser.GetCurrentUser();
        IHoldFunctionAuthService iHFAService = ServiceFactory.getService() as IHoldFunctionAuthService;
        int j = templates.Count;
        for (int i = j - 1; i >= 0; i--)
        {
            bool hasRead = false;
            if (!string.IsNullOrWhiteSpace(templates[i].MenuCode))
            {
                hasRead = iHFAService.IsHasAuth(uDTO.ID.ToString(), templates[i].MenuCode, "Read");
                if (!hasRead)
                {
                    templates.Remove(templates[i]);
                }
            }
        }
        return templates.Count;
    }

    private string GetVoucherTypeByVoucherName(string voucherName)
    {
        IVoucherTypeService vtPresent = ServiceFactory.getService() as IVoucherTypeService;
       int total=0;
        // Builds the filter text by hand, doubling single quotes in the name, so a name O'Brien
        // gives VoucherName='O''Brien'; a null name becomes an empty string.
        VoucherTypeDTO voucherTheDTO = vtPresent.FindFirst(out total, new VoucherTypeDTO(), " VoucherName='" + (voucherName ?? string.Empty).Replace("'", "''") + "'", 0);
        if (voucherTheDTO != null && voucherTheDTO.Code != null)
        {
            return voucherTheDTO.Code;
        }
        // An empty string means no voucher type; the FunctionAuth callers then keep the template
        // unchecked.
        return string.Empty;
    }

    /// <summary>
    /// Page_Load
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // A negative expiry tells the browser not to reuse a cached copy of the dialog.
        Response.Expires = -1;
        path = Request.MapPath("~") + "\\Templates";
        if (!IsPostBack)
        {
            // The Cancel button closes the window on the client and returns false so it never
            // posts back.
            ButtCancel.Attributes["onclick"] = "window.close();return false;";
        }
        // Registers this page type with AjaxPro so client script can call LoadTemplates and
        // GenerateTemplate.
        Utility.RegisterTypeForAjaxNonDefaultScript(this.GetType());

        // SYS9101 is also the code written to the operation log after a download.
        MenuCode = "SYS9101";
        RequestUrl = Request.RawUrl;

    }

    /// <summary>
    /// Appends one template per user-defined dictionary entry to the first BaseRecord group only,
    /// with DisposalType 6; nothing is added when the service returns null or an empty list.
    /// </summary>
    private void AddArticleDict(ref IList<TemplateGroupDTO> tGroupDts)
    {
        IUserDefineArticleIOService userDefineArticle = ServiceFactory.getService() as IUserDefineArticleIOService;
        IList<UserDefineArticleDictDTO> list = userDefineArticle.GetNewArticleDict();
        if (list != null && list.Count > 0)
        {
            foreach (TemplateGroupDTO tgDto in tGroupDts)
            {
                if (tgDto.GroupName == "BaseRecord")
                {
                    foreach (UserDefineArticleDictDTO row in list)
                    {
                        TemplateDTO tDto = new TemplateDTO();
                        tDto.VoucherInfoID = row.ID.ToString();
                        tDto.Name = row.Name;
                        tDto.Title = row.Title;
                        tDto.DisposalType = 6;
                        tgDto.TemplateDtos.Add(tDto);

                    }
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Adds user enums and free-item enums to the first EnumRecord group with DisposalType 4, then
    /// prefixes every name in that group with "EnumRecord_".
    /// </summary>
    private void AddEnum(ref IList<TemplateGroupDTO> tGroupDts)
    {
        IEnumService iEnumService = ServiceFactory.getService() as IEnumService;
        DataTable tableEnum = iEnumService.GetUserAddEnumList();
        if (tableEnum != null && tableEnum.Rows.Count > 0)
        {
            foreach (TemplateGroupDTO tgDto in tGroupDts)
            {
                if (tgDto.GroupName == "EnumRecord")
                {
                    foreach (DataRow row in tableEnum.Rows)
                    {
                        TemplateDTO tDto = new TemplateDTO();
                        tDto.VoucherInfoID = row["ID"].ToString();
                        tDto.Name = row["Name"].ToString();
                        tDto.Title = row["Title"].ToString();
                        tDto.DisposalType = 4;
                        tgDto.TemplateDtos.Add(tDto);
                    }
                    break;
                }
            }
        }
        DataTable tableFree = iEnumService.GetFreeItemEnumList();
        if (tableFree != null && tableFree.Rows.Count > 0)
        {
            foreach (TemplateGroupDTO tgDto in tGroupDts)
            {
                if (tgDto.GroupName == "EnumRecord")
                {
                    foreach (DataRow row in tableFree.Rows)
                    {
                        TemplateDTO tDto = new TemplateDTO();
                        tDto.VoucherInfoID = row["ID"].ToString();
                        // Free-item names are prefixed here and again by the loop at the end, so a
                        // row named X ends up as EnumRecord_EnumRecord_X.
                        tDto.Name = "EnumRecord_" + row["Name"].ToString();
                        tDto.Title = row["Title"].ToString();
                        tDto.DisposalType = 4;
                        tgDto.TemplateDtos.Add(tDto);
                    }
                    break;
                }
            }
        }

        // This pass runs even when both tables are empty, so templates the service already placed
        // in EnumRecord are prefixed too.
        foreach (TemplateGroupDTO tgDto in tGroupDts)
        {
            if (tgDto.GroupName == "EnumRecord")
            {
                for (int i = 0; i < tgDto.TemplateDtos.Count; i++)
                {
                    tgDto.TemplateDtos[i].Name = "EnumRecord_" + tgDto.TemplateDtos[i].Name;
                }
            }
        }
    }

    [AjaxMethod]
    public string GenerateTemplate(string[] values)
    {
        ArrayList pathList = new ArrayList();
        // Computed from HttpContext.Current rather than the path field, which is filled in by
        // Page_Load.
        string path = HttpContext.Current.Request.MapPath("~") + "\\Templates";
        foreach (string value in values)
        {
            string[] vTd = value.Split(',');
            string vIdName = vTd[0];
            string vTp = vTd[1];
            int tp = Convert.ToInt32(vTp);
            VoucherType type = TypeTransfer.GetTypebyNum(tp);
            ImportExportService importExportService = new ImportExportService();
            DTO detaDTO= importExportService.GetDetaMeta(vIdName,type);
            ImportAndExport ee = ImportExportFactory.GetImportExportService(type, "");
            string template = ee.GetTemplate(detaDTO, type);
            // Only template paths that exist on disk are collected; the rest are dropped silently.
            if (File.Exists(template))
            {
                pathList.Add(template);
            }
        }
        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }
        for (int n = 0; n < pathList.Count; n++)
        {
            string dir = pathList[n].ToString();
            FileInfo tempfi = new FileInfo(dir);
            // Keeps the text after the first underscore, so abc_Customer.xls becomes Customer.xls;
            // a name without an underscore is kept whole because IndexOf returns -1 and
            // Substring(0) is used.
            string newPath = path + "\\" + tempfi.Name.Substring(tempfi.Name.IndexOf("_") + 1);
            if (File.Exists(newPath))
            {
                File.Delete(newPath);
            }
            File.Copy(dir, newPath);
            // The original file is removed after the copy, and the list slot now points at the
            // moved copy for zipping and later deletion.
            File.Delete(dir);
            pathList[n] = newPath;
        }
        // The Ticks prefix makes each archive name distinct per call; the existence check below
        // still clears any file left with that name.
        string zipName = DateTime.Now.Ticks + "_" + ResourceHelper.GetResourceValue("Account", "Account1147") + ".zip";
        string zipFileName = path + "\\" + zipName;
        if (File.Exists(zipFileName))
        {
            File.Delete(zipFileName);
        }
        Zip.Utility.ZIPPER zipper = new Zip.Utility.ZIPPER();
        zipper.FolderToZIP = path;
        zipper.FileNamesToZIP = pathList;
        zipper.FileNameZipped = zipFileName;
        zipper.ZipFiles();
        // The moved template files are deleted once they are in the archive; only the zip stays in
        // the Templates folder.
        foreach (string dir in pathList)
        {
            File.Delete(dir);
        }
        zipper.Dispose();
        oprtLog.AddLog(BringType.Download, "SYS", "SYS9101", ResourceHelper.GetResourceValue("Account", "Account1131"), Status.Ok, "", "");
        // Returns just the URL-encoded file name, not the full path, for the client to build the
        // download request.
        return Server.UrlEncode(zipName);
    }
    

    /// <summary>
    /// Buttun click
    /// </summary>
    protected void ButtOk_Click(object sender, System.EventArgs e)
    {
        try
        {
            bool succeed = false;
            ArrayList filenames = new ArrayList();

            if (!succeed)
            {
                Response.Write("<script>window.onload=function(){TalertOnServer('"+ResourceHelper.GetResourceValue("Account", "Account1143")+"',5);clickok=function(){}}</script>");
                return;
            }

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            for (int i = 0; i < filenames.Count; i++)
            {
                string dir = filenames[i].ToString();
                FileInfo tempfi = new FileInfo(dir);
                string newPath = path + "\\" + tempfi.Name.Substring(tempfi.Name.IndexOf("_") + 1);
                if (File.Exists(newPath))
                {
                    File.Delete(newPath);
                }
                File.Copy(dir, newPath);
                File.Delete(dir);
                filenames[i] = newPath;
            }


            string zip = path + "\\" + DateTime.Now.Ticks + "_" + ResourceHelper.GetResourceValue("Account", "Account1147") + ".zip";
            if (File.Exists(zip))
            {
                File.Delete(zip);
            }
            Zip.Utility.ZIPPER zipper = new Zip.Utility.ZIPPER();
            zipper.FolderToZIP = Request.MapPath(".");
            zipper.FileNamesToZIP = filenames;
            zipper.FileNameZipped = zip;
            zipper.ZipFiles();
            foreach (string dir in filenames)
            {
                File.Delete(dir);
            }
            zipper.Dispose();
            DownFile(zip);
            oprtLog.AddLog(BringType.Download, "SYS", "SYS9101", ResourceHelper.GetResourceValue("Account", "Account1131"), Status.Ok, "", "");
        }
        catch(Exception err)
        {
            Response.Write("<script>top.window.Talert('" + err.Message + "',5);okclick=function(){return false;}</script>");
        }
        finally
        {
            // Runs whether the handler returned early, succeeded or failed, hiding the befload
            // element in the top window if it exists.
            String script = "if(top.window.befload)top.window.befload.style.display='none';";
            this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "DownTemplate", script, true);
        }
    }

    /// <summary>
    /// Does nothing when the name is null or the file is missing.
    /// </summary>
    private void DownFile(string fileName)
    {
        if (fileName != null && File.Exists(fileName))
        {
            // Takes the part after the last backslash, then, when that part has an underscore past
            // its first character, the part after the last underscore of the full path, so
            // C:\x\Templates\638_Pack.zip is sent as Pack.zip.
            string name = fileName.Substring(fileName.LastIndexOf("\\") + 1);
            if (name.LastIndexOf("_") > 0)
                name = fileName.Substring(fileName.LastIndexOf("_") + 1);
            Response.Buffer = true;
            Response.Clear();
            Response.ContentType = "application/octet-stream";
            Response.AddHeader("Content-Disposition", "attachment;filename=" + Server.UrlPathEncode(name));
            // Passing true reads the file into memory first, which lets the next line delete it
            // before the response is sent.
            Response.WriteFile(fileName, true);
            File.Delete(fileName);
            // Response.End stops the page here, so nothing rendered later reaches the downloaded
            // file.
            Response.End();
        }
    }
}
