/*
 * Serves a report import page and the Ajax callbacks that its generated browser script makes.
 * Page_Load picks one of two script flavours from TUFOPrintHelper.IsTplusBrowser, fills titles,
 * visibility styles and year and period data, and, when the query string carries m=u, processes
 * the upload posted as Filedata. Uploaded template archives are stored through ITemplateInterface;
 * uploaded report-data archives become per-cell script calls or are staged in session. The emitted
 * script then calls back Download, Upload, UpdateAll and UpdateReportData, and report DTOs pass
 * between those requests through the _saveTUFOData_d_ session keys, which UpdateReportData reads
 * and then removes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AjaxPro;

using System.IO;
using System.Xml;

using Ufida.T.EAP.Aop;
using Ufida.T.EAP.CommonInterface.SystemManagement;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.Print.Utils;
using Ufida.T.EAP.ZalleLix.UI;
using Ufida.T.SM.AccountOption.Interface;
using Ufida.T.SM.CommonInterface;
using Ufida.T.SM.FunctionEnableSetting.Interface;
using Ufida.T.SM.PeriodSetting.DTO;
using Ufida.T.SM.PeriodSetting.Interface;
using Ufida.T.TUFO.FormReport.DTO;
using Ufida.T.TUFO.FormReport.Interface;
using Ufida.T.TUFO.FormReport.UIP;
using Ufida.T.EAP.ZalleLix;
using Ufida.T.UI;
using Ufida.T.TUFO.FormReport;
using Ufida.T.UI.Data;
using Ufida.T.EAP.Data;
using Ufida.T.Data;
using Ufida.T.Base.UtilsDTO;
using Ufida.T.EAP.CommonDTO;

/// <summary>
/// The generated scripts call this page as ReportPage.Download, ReportPage.Upload,
/// ReportPage.UpdateAll, ReportPage.UpdateReportData and ReportPage.ExistReport, so this namespace
/// string and those method names must stay in step with every script string built below and with
/// the RegisterTypeForAjax call in InitForm. IRequiresSessionState is needed because an upload
/// request and the later Ajax calls from its script exchange DTOs only through session; without it
/// UpdateReportData finds nothing staged and returns false.
/// </summary>
[AjaxNamespace("ReportPage")]
public class FormReport_Import : FormReportControlerBase, IRequiresSessionState {

    protected HtmlHead Head1;

    /// <summary>
    /// Tip label text, set in InitForm from resources; a multiimport request gets FPTitle072 and a
    /// template import ends with FPTitle073, because that assignment runs later.
    /// </summary>
    protected System.Web.UI.WebControls.Label lbltip;

    protected HtmlForm form1;

    /// <summary>
    /// Assigned in both load paths from Request.Files["Filedata"] before any upload method runs; it
    /// is null when no file of that name was posted, and ToUpload and ToUpload_New read its
    /// FileName directly.
    /// </summary>
    protected HttpPostedFile UploadTemplate;

    /// <summary>
    /// Read from the curSheet request value in Upload, but ProcessTemplate reuses this field as its
    /// loop counter, so after a template upload it holds totalSheet instead.
    /// </summary>
    private int curSheet;

    /// <summary>
    /// Read from the TypeId request value in InitForm; for report data it names the template whose
    /// layout is downloaded into the cell control, and new reports record it as their TemplateId.
    /// </summary>
    protected string templateTypeId = string.Empty;

    protected string pageTitle = string.Empty;

    /// <summary>
    /// Request value opFlag; every test on it lower-cases it first, so importXml and importxml
    /// behave the same.
    /// </summary>
    protected string opFlag = string.Empty;

    /// <summary>
    /// Name of the page's cell control, read again in InitForm; the synchronous scripts locate the
    /// control with document.getElementById on this name.
    /// </summary>
    protected string cellName = PageCommon.GetCellName();
    //默认的更新ID
    protected string UpdateId = "0";

    /// <summary>
    /// IsShowCll, IsShowExcel and IsShowXml each hold either an empty string or a complete style
    /// attribute that hides an element; InitForm fills the last two from opFlag and leaves
    /// IsShowCll empty.
    /// </summary>
    protected string IsShowCll = string.Empty;

    protected string IsShowExcel = string.Empty;

    protected string IsShowXml = string.Empty;

    /// <summary>
    /// Company name from the modifiable account record, filled at the end of InitSystemInfo through
    /// GetCompanyName; empty when the account table has no rows.
    /// </summary>
    protected string companyName = string.Empty;

    /// <summary>
    /// YearTable receives the DataTable from periodService.GetYears in InitSystemInfo and keeps its
    /// empty initial table when the service returns none.
    /// </summary>
    protected DataTable YearTable = new DataTable();
    protected DataTable MonthTable = new DataTable();
    /// <summary>
    /// Periods of the effective enable year, loaded in InitSystemInfo through an as cast, so it
    /// becomes null when the returned object is not a List of PeriodDTO.
    /// </summary>
    protected List<PeriodDTO> MonthDtoList = new List<PeriodDTO>();

    /// <summary>
    /// CSS display declaration for the period selectors: display:block for report data,
    /// display:none for template imports and for multiimport.
    /// </summary>
    protected string showPeriod = "display:none";

    /// <summary>
    /// Filled by ImportZipData from the archive's productversion entry and embedded,
    /// JavaScript-encoded, as the tpVersion argument of the emitted ReportPage.UpdateAll call; it
    /// stays empty on the .cll path, and UpdateAll then runs the formula upgrade because an empty
    /// string sorts first.
    /// </summary>
    private string templateVersion = string.Empty;

    /// <summary>
    /// Start at -1; InitSystemInfo always overwrites enableMonth and overwrites enableYear unless
    /// the parsed enable year is later than the account year in startPeriod.
    /// </summary>
    protected int enableYear = -1;
    protected int enableMonth = -1;

    protected string infoId = string.Empty;
    /// <summary>
    /// Holds the decoded, lower-cased text of the XML most recently parsed by ImportReportData,
    /// ImportReportData_New or SetXml.
    /// </summary>
    protected string xml = string.Empty;
    /// <summary>
    /// Built by CreateScript or CreateScript_New during load and inserted at the start of the .xml
    /// import function, so those builders must run before ToUpload or ToUpload_New.
    /// </summary>
    protected string clientScript = string.Empty;
    /// <summary>
    /// Written only by SetXml, which leaves it unset when the XML has no rows attribute on its
    /// total node.
    /// </summary>
    protected string resultJS = string.Empty;
    /// <summary>
    /// Final script text of the import methods; they also write it straight into the response.
    /// </summary>
    protected string importScript = string.Empty;

    /// <summary>
    /// Text forms of the year and period preselected on the page, set by InitSystemInfo from the
    /// login date or, when that year is before the enable year, from the enable year and period.
    /// </summary>
    protected string curMonth = string.Empty;
    protected string curYear = string.Empty;

    /// <summary>
    /// Each service field is taken from ServiceFactory.getService() with an as cast, so it is null
    /// when the returned object does not implement the interface; GetReportId, ExistReport,
    /// ImportReportData and HasSameReport fetch again when their field is null. _IReportInterface
    /// and reportService are separate fields of the same interface type.
    /// </summary>
    private IReportInterface _IReportInterface = ServiceFactory.getService() as IReportInterface;

    private ITemplateInterface templateService = ServiceFactory.getService() as ITemplateInterface;

    protected IPeriodService periodService = ServiceFactory.getService() as IPeriodService;

    private IKeyWords keyWordsService = ServiceFactory.getService() as IKeyWords;

    private IAccount _IAccount = ServiceFactory.getService() as IAccount;

    private IReportInterface reportService = ServiceFactory.getService() as IReportInterface;

    protected IFunctionEnable functionEnableService = ServiceFactory.getService() as IFunctionEnable;

    protected IAccountOptionService accountOptionService =
        ServiceFactory.getService() as IAccountOptionService;

    /// <summary>
    /// Replaced by GetAccountYear; InitSystemInfo and GetPeriodList read its CurrentYear and
    /// CurrentPeriod, so GetAccountYear must run before either.
    /// </summary>
    protected PeriodDTO startPeriod = new PeriodDTO();

    /// <summary>
    /// Script paths and display values are set together by InitRelyJs; billOneJsPath, onload and
    /// billOneHelperJsPath stay empty on the IsTplusBrowser path.
    /// </summary>
    protected string importJsPath = string.Empty;
    protected string pageCommonJsPath = string.Empty;
    protected string windowbaseJsPath = string.Empty;
    protected string billOneJsPath = string.Empty;
    /// <summary>
    /// Display values for the two page blocks: the IsTplusBrowser path shows the first and hides
    /// the second, the other path does the reverse.
    /// </summary>
    protected string isTplusBrowser = "block";
    protected string isNoneTplusBrowser = "block";
    protected string billOneHelperJsPath = string.Empty;
    protected string onload = string.Empty;
    /// <summary>
    /// Set by Upload from its ImportFlag argument and read by CreateReport in the same call: import
    /// gives a BatchReport, and an empty value also makes the report take its template's name.
    /// </summary>
    protected string importFlag = string.Empty; //导入的标致Execel?Xml?,Cll?

    /// <summary>
    /// Rows and Cols start at 1 and are replaced in Upload before ProcessTemplate, CreateReport or
    /// UpdateReport read them.
    /// </summary>
    private int Rows = 1;
    private int Cols = 1;
    /// <summary>
    /// Only ever 1 in this class, so the per-sheet loops in ProcessTemplate, CreateReport and
    /// UpdateReport each build exactly one DTO, with Sheet 0.
    /// </summary>
    private int totalSheet = 1;

    [Serializable]
    public class Item {
        /// <summary>
        /// Item is the serializable pair returned by the GetPeriodList Ajax method; each one copies
        /// Code and CurrentPeriod from a PeriodDTO that passes that method's filter.
        /// </summary>
        public string Code = string.Empty;
        public int CurrentPeriod;
    }

    /// <summary>
    /// Chooses the load path once per request: IsTplusBrowser true selects the synchronous script
    /// flavour that calls GBill.FD directly, false selects the async flavour built on BillOneHelper
    /// and await. InitRelyJs asks the same question, so the script paths and the generated script
    /// always agree.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e) {

        //判断是否为版本12.0
        var version12Flag = TUFOPrintHelper.IsTplusBrowser();
        if (version12Flag)
        {
            Page_Load_Old(sender, e);
        }
        else
        {
            Page_Load_New(sender, e);
        }
    }

    /// <summary>
    /// Old 12.0以下版本
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Page_Load_Old(object sender, EventArgs e)
    {
        // Order matters: InitForm sets opFlag, templateTypeId and the operator-dependent fields
        // that CreateScript reads; GetAccountYear must fill startPeriod before InitSystemInfo
        // compares against it; UploadTemplate must be assigned before ToUpload uses it.
        InitForm();
        InitRelyJs();
        CreateScript();
        Response.Expires = 0;//清除本页缓存

        GetAccountYear();
        InitSystemInfo();
        UploadTemplate = Page.Request.Files["Filedata"];
        //动态获取年月
        string flag = Page.Request.QueryString["m"];
        // Only a request with m=u, in any letter case, imports; a plain request just renders the
        // page with the prepared fields and scripts.
        if (!string.IsNullOrEmpty(flag) && flag.ToLower() == "u")
        {
            ToUpload();
        }
    }

    /// <summary>
    /// New 12.0及以上版本
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Page_Load_New(object sender, EventArgs e)
    {
        // Same sequence as Page_Load_Old, but with CreateScript_New, whose clientScript is wrapped
        // in an async function, and ToUpload_New, which tests the upload file name as posted
        // rather than passing it through GetCleanFileName first.
        InitForm();
        InitRelyJs();
        CreateScript_New();
        Response.Expires = 0;//清除本页缓存

        GetAccountYear();
        InitSystemInfo();
        UploadTemplate = Page.Request.Files["Filedata"];
        //动态获取年月
        string flag = Page.Request.QueryString["m"];
        if (!string.IsNullOrEmpty(flag) && flag.ToLower() == "u")
        {
            ToUpload_New();
        }
    }

    /// <summary>
    /// 初始化依赖Js路径
    /// </summary>
    private void InitRelyJs()
    {
        //判断是否为版本12.0
        var version12Flag = TUFOPrintHelper.IsTplusBrowser();
        // The true case keeps the js/ scripts and hides the isNoneTplusBrowser block; the false
        // case uses the FormReport_New/ scripts plus the BillOneHelper files and an onload script,
        // and hides the isTplusBrowser block.
        if (version12Flag)
        {
            importJsPath = "js/Import.js";
            pageCommonJsPath = "js/PageCommon.js";
            windowbaseJsPath = "js/windowbase.js";
            isTplusBrowser = "block";
            isNoneTplusBrowser = "none";
        }
        else
        {
            importJsPath = "FormReport_New/Import.js";
            pageCommonJsPath = "FormReport_New/PageCommon.js";
            windowbaseJsPath = "FormReport_New/windowbase.js";
            billOneJsPath = "js/BillOneHelper/BillOne.js";
            isTplusBrowser = "none";
            isNoneTplusBrowser = "block";
            onload = "FormReport_New/onloadJs/importOnload.js";
            billOneHelperJsPath = "js/BillOneHelper/BillOneHelper.js";
        }
    }

    /// <summary>
    /// 初始化表单
    /// </summary>
    protected override void InitForm() {
        // Reads TypeId and opFlag from the request, sets the title and tip label from resources,
        // registers the Ajax proxy and chooses which import sections are hidden. Both load paths
        // call it first, because CreateScript, ToUpload and the import methods depend on opFlag
        // and templateTypeId.
        cellName = PageCommon.GetCellName();
        if (CurrentUser == null) {
            HandleException();
        }
        templateTypeId = HttpGetter.GetString("TypeId");
        opFlag = HttpGetter.GetString("opFlag");
        if (opFlag.ToLower() == "multiimport") {
            lbltip.Text = GetResourceName("FPTitle072");
        }

        // Template imports hide the period selectors; every other operator type shows them unless
        // opFlag is multiimport, which hides them again further down.
        if (CurrentOperatorType == OperatorType.TemplateType) {
            showPeriod = "display:none";
            pageTitle = GetResourceName("FPTitle023");
            lbltip.Text = GetResourceName("FPTitle073");
        }
        else {
            pageTitle = GetResourceName("FPTitle036");
            showPeriod = "display:block";
        }

        // Registration creates the client-side ReportPage proxy that all generated scripts call; a
        // failure is passed to the exception handler for this page instead of propagating.
        try {
            Utility.RegisterTypeForAjax(typeof(FormReport_Import));
        }
        catch (Exception exception1) {
            Ufida.T.UIP.Base.ExceptionHandler.ExceptionHandlerFactory.GetExceptionHandler(exception1).Handle(Page);
        }

        // The lower-cased opFlag decides the visible sections: importexcel hides the XML section,
        // importxml hides the Excel section, multiimport hides both plus the period selectors, and
        // any other value, including an empty one, hides both.
        if (opFlag.ToLower() == "importexcel") {
            IsShowXml = "style=\"display:none\"";
        }
        else if (opFlag.ToLower() == "importxml") {
            IsShowExcel = "style=\"display:none\"";
        }
        else if (opFlag.ToLower() == "multiimport") {
            showPeriod = "display:none";
            IsShowXml = "style=\"display:none\"";
            IsShowExcel = "style=\"display:none\"";
        }
        else {
            IsShowXml = "style=\"display:none\"";
            IsShowExcel = "style=\"display:none\"";
        }

        // Left empty here; only the import methods fill it.
        importScript = string.Empty;
    }

    /// <summary>
    /// Adds nothing to the base behaviour.
    /// </summary>
    protected override void OnPreRender(EventArgs e) {
        base.OnPreRender(e);
    }

    /// <summary>
    /// Synchronous-path upload dispatcher. The posted name first goes through GetCleanFileName; if
    /// that throws, a Talert script with the ClientTip_Common_WrongType text is written and nothing
    /// is imported. Only names ending in .zip in any case continue: ReportData goes to
    /// ImportReportData and TemplateType to ImportTemplate, while any other extension or operator
    /// type writes no script at all.
    /// </summary>
    private void ToUpload() {
        string fileName = string.Empty;
        try {
            fileName = Ufida.T.EAP.Utils.Security.RequestChecker.GetCleanFileName(UploadTemplate.FileName);
        }
        catch (Exception) {
            Response.Write("<script>top.window.Talert('" + ResourceHelper.GetResourceValue("UA", "ClientTip_Common_WrongType") + "',5);</script>");
            return;
        }

        if (CurrentOperatorType == OperatorType.ReportData) {
            if (fileName.ToLower().EndsWith(".zip")) ImportReportData();
        }

        if (CurrentOperatorType == OperatorType.TemplateType) {
            if (fileName.ToLower().EndsWith(".zip")) ImportTemplate();
        }
    }

    /// <summary>
    /// Async-path dispatcher applying the same .zip and operator-type rules to
    /// UploadTemplate.FileName exactly as posted.
    /// </summary>
    private void ToUpload_New() {

        if (CurrentOperatorType == OperatorType.ReportData)
        {
            if (UploadTemplate.FileName.ToLower().EndsWith(".zip")) ImportReportData_New();
        }

        if (CurrentOperatorType == OperatorType.TemplateType)
        {
            if (UploadTemplate.FileName.ToLower().EndsWith(".zip")) ImportTemplate_New();
        }
    }

    /// <summary>
    /// Builds and stores a one-sheet form template from raw .cll bytes. The sheets argument is
    /// overwritten with 1, so one model record (50 rows, 30 columns, empty style) and one empty
    /// formula record are created, all keyed by templateId. ImportTemplate stores the basic, model
    /// and format records, and CreateTemplateFormulas runs only if that succeeded; the result is
    /// false if either step fails.
    /// </summary>
    private bool ImportCellData(string templateId, string fileName, string templateTypeId, int sheets, Byte[] bt) {
        //生成客户端JavaScript
        List<ReportTemplateModelDTO> lt = new List<ReportTemplateModelDTO>();
        List<ReportTemplateFormulasDTO> lf = new List<ReportTemplateFormulasDTO>();
        ITemplateInterface service = ServiceFactory.getService() as ITemplateInterface;

        // The template name is the file name without its last extension: Budget.cll gives Budget
        // and a.b.cll gives a.b, while .cll keeps its full text because its dot sits at index 0.
        int index = fileName.LastIndexOf('.');
        if (index > 0) {
            fileName = fileName.Substring(0, index);
        }
        sheets = 1;
        ReportTemplateBasicDTO templateBasicDTO = new ReportTemplateBasicDTO();
        ReportTemplateModelDTO templateModelDTO = new ReportTemplateModelDTO();
        ReportTemplateFormulasDTO templateFormulasDTO = new ReportTemplateFormulasDTO();
        ReportTemplateFormatDTO templateFormatDTO = new ReportTemplateFormatDTO();

        string templateStyleStr = string.Empty;
        string formulaTextStr = string.Empty;

        templateBasicDTO.CopyFrom = string.Empty;
        templateBasicDTO.CreateTime = CurrentUser.LoginDate;
        templateBasicDTO.Creator = CurrentUser.PersonName;
        templateBasicDTO.InSubSys = 1;
        templateBasicDTO.TemplateFlag = TemplateFlagDTO.FormTemplate;
        templateBasicDTO.TemplateID = templateId;
        templateBasicDTO.Name = fileName;
        templateBasicDTO.TypeID = templateTypeId;
        templateBasicDTO.UpdateDate = DateTime.MaxValue;
        templateBasicDTO.Updater = string.Empty;
        templateBasicDTO.UpdateID = templateId;
        templateBasicDTO.SubSysId = CurrentSubSys.ToString();

        for (int i = 0; i < sheets; i++) {

            templateModelDTO = new ReportTemplateModelDTO();
            templateModelDTO.TemplateID = templateId;
            templateModelDTO.Rows = 50;
            templateModelDTO.Cols = 30;
            templateModelDTO.Sheet = i;
            templateModelDTO.TemplateStyle = templateStyleStr;
            templateModelDTO.UpdateID = templateId;
            templateModelDTO.SheetName = string.Empty;
            lt.Add(templateModelDTO);

            templateFormulasDTO.Sheet = i;
            templateFormulasDTO.SheetName = string.Empty;
            templateFormulasDTO.TemplateID = templateId;
            templateFormulasDTO.UpdateID = templateId;
            templateFormulasDTO.FormulaText = formulaTextStr;
            lf.Add(templateFormulasDTO);
        }

        templateFormatDTO.TemplateID = templateId;
        // The uploaded bytes are stored unchanged as TemplateData; TemplateBilloneData is not set
        // on this path, and Download falls back to TemplateData when TemplateBilloneData is null
        // or one byte long.
        templateFormatDTO.TemplateData = bt;
        templateFormatDTO.UpdateID = templateId;

        bool flag = service.ImportTemplate(templateBasicDTO, lt, templateFormatDTO, TemplateFlagDTO.FormTemplate);
        if (flag) {
            flag = service.CreateTemplateFormulas(lf);
        }
        return flag;
    }

    /// <summary>
    /// Imports a template from an uploaded archive. ImportFileUnZipHelper extracts it under
    /// templeFileRoot with ReportDataDef keywords; only when its flag reads XmlHasReportData is a
    /// one-sheet template built, named after the archive's filename entry and holding the extracted
    /// report-data bytes. The fileName and sheets arguments do not shape the result, since the name
    /// comes from the archive and sheets is reset to 1. An XmlException is swallowed, leaving flag
    /// as it stood when it was thrown.
    /// </summary>
    private bool ImportZipData(string templateId, string fileName, string templateTypeId, int sheets) {
        string templeDir = templeFileRoot + "\\" + fileName;
        int index = templeDir.LastIndexOf('.');

        ImportFileUnZipHelper unziphelper = null;
        unziphelper = new ImportFileUnZipHelper(UploadTemplate, templeFileRoot, ReportKeyWordsDataTypeDTO.ReportDataDef);
        // For FileSuffixError the helper receives empty default keywords and is marked complete;
        // the flag is read again just below to decide whether anything is imported.
        if (unziphelper.GetUnZipFlag() == UnZipFlag.FileSuffixError) {
            unziphelper.AddDefaultKeyWorlds(string.Empty, string.Empty, string.Empty, string.Empty);
            unziphelper.SetFlagComplete();
        }

        string templeName = string.Empty;
        bool flag = false;
        if (unziphelper.GetUnZipFlag() == UnZipFlag.XmlHasReportData) {
            try {
                templeName = unziphelper.GetFileInfoInDict("filename");
                // productversion is kept in templateVersion so the generated UpdateAll call can
                // decide whether the template's formulas need upgrading.
                templateVersion = unziphelper.GetFileInfoInDict("productversion");

                List<ReportKeyWordsDataDTO> listKeyWord = unziphelper.GetKeyWordListInDict(templateId);

                // The bytes must be read before DeleteUnzipFile removes the extracted files.
                byte[] xmlContent = unziphelper.ReportDataInByteArray();
                unziphelper.DeleteUnzipFile();

                List<ReportTemplateModelDTO> lt = new List<ReportTemplateModelDTO>();
                List<ReportTemplateFormulasDTO> lf = new List<ReportTemplateFormulasDTO>();
                ITemplateInterface service = ServiceFactory.getService() as ITemplateInterface;

                index = templeName.LastIndexOf('.');
                if (index > 0) {
                    templeName = templeName.Substring(0, index);
                }

                sheets = 1;
                ReportTemplateBasicDTO templateBasicDTO = new ReportTemplateBasicDTO();
                ReportTemplateModelDTO templateModelDTO = new ReportTemplateModelDTO();
                ReportTemplateFormulasDTO templateFormulasDTO = new ReportTemplateFormulasDTO();
                ReportTemplateFormatDTO templateFormatDTO = new ReportTemplateFormatDTO();

                string templateStyleStr = string.Empty;
                string formulaTextStr = string.Empty;

                templateBasicDTO.CopyFrom = string.Empty;
                templateBasicDTO.CreateTime = CurrentUser.LoginDate;
                templateBasicDTO.Creator = CurrentUser.PersonName;
                templateBasicDTO.InSubSys = 1;
                templateBasicDTO.TemplateFlag = TemplateFlagDTO.FormTemplate;
                templateBasicDTO.TemplateID = templateId;
                templateBasicDTO.Name = templeName;
                templateBasicDTO.TypeID = templateTypeId;
                templateBasicDTO.UpdateDate = DateTime.MaxValue;
                templateBasicDTO.Updater = string.Empty;
                templateBasicDTO.UpdateID = templateId;
                templateBasicDTO.SubSysId = CurrentSubSys.ToString();

                for (int i = 0; i < sheets; i++) {
                    templateModelDTO = new ReportTemplateModelDTO();
                    templateModelDTO.TemplateID = templateId;
                    templateModelDTO.Rows = 50;
                    templateModelDTO.Cols = 30;
                    templateModelDTO.Sheet = i;
                    templateModelDTO.TemplateStyle = templateStyleStr;
                    templateModelDTO.UpdateID = templateId;
                    templateModelDTO.SheetName = string.Empty;
                    lt.Add(templateModelDTO);

                    templateFormulasDTO.Sheet = i;
                    templateFormulasDTO.SheetName = string.Empty;
                    templateFormulasDTO.TemplateID = templateId;
                    templateFormulasDTO.UpdateID = templateId;
                    templateFormulasDTO.FormulaText = formulaTextStr;
                    lf.Add(templateFormulasDTO);
                }

                templateFormatDTO.TemplateID = templateId;
                // The same bytes go into TemplateData and TemplateBilloneData, so Download returns
                // TemplateBilloneData for this template.
                templateFormatDTO.TemplateData = xmlContent;
                templateFormatDTO.TemplateBilloneData = xmlContent;
                templateFormatDTO.UpdateID = templateId;

                flag = service.ImportTemplate(templateBasicDTO, lt, templateFormatDTO, TemplateFlagDTO.FormTemplate);
                if (flag) {//导入模板成功时，才创建关键字
                    flag = service.CreateTemplateFormulas(lf);
                    // When keywords exist, flag ends up holding the result of
                    // CreateTemplateKeyWords, replacing the result of CreateTemplateFormulas.
                    if (listKeyWord.Count > 0) {
                        flag = keyWordsService.CreateTemplateKeyWords(listKeyWord);
                    }
                }
            }
            catch (XmlException) {
            }
        }

        return flag;
    }
    /// <summary>
    /// 获取分析用的关键字
    /// </summary>
    /// <param name="nodeList"></param>
    /// <param name="templateId">为解决复制生成表样是关键字与模板ID不同的问题。</param>
    /// <returns></returns>
    private List<ReportKeyWordsDataDTO> GetKeyWords(XmlNodeList nodeList, string templateId, ReportKeyWordsDataTypeDTO type) {
        // Turns every node that has a Name attribute into a keyword bound to templateId; nodes
        // without one are skipped and use up no sort number, so nodes [Name=A, no Name, Name=B]
        // give SortId 1 and 2. KeyValue is taken from InnerText only for BatchImport; other types
        // keep the DTO's default value.
        ReportKeyWordsDataDTO keyWordObj = new ReportKeyWordsDataDTO();
        List<ReportKeyWordsDataDTO> listKeyWord = new List<ReportKeyWordsDataDTO>();
        int itemIndex = 1;
        foreach (XmlNode node in nodeList) {
            keyWordObj = new ReportKeyWordsDataDTO();
            if (node.Attributes["Name"] != null) {
                keyWordObj.KeyName = node.Attributes["Name"].Value.Trim();
                if (type == ReportKeyWordsDataTypeDTO.BatchImport) {
                    keyWordObj.KeyValue = node.InnerText;
                }
                keyWordObj.KeyDataType = type;
                keyWordObj.ID = templateId;
                keyWordObj.SortId = itemIndex;
                itemIndex++;
                listKeyWord.Add(keyWordObj);
            }
        }
        return listKeyWord;
    }

    /// <summary>
    /// Same mapping as the other overload, and also copies the values of KeyYear, KeyMonth and
    /// KeyDeptName into the ref arguments. Names are matched exactly after trimming, a later
    /// duplicate overwrites an earlier one, and a ref argument is left untouched when its keyword
    /// is absent; since KeyValue is only filled for BatchImport, other types pass the DTO's default
    /// value.
    /// </summary>
    private List<ReportKeyWordsDataDTO> GetKeyWords(XmlNodeList nodeList, string templateId, ReportKeyWordsDataTypeDTO type, ref string year, ref string month, ref string deptname) {
        ReportKeyWordsDataDTO keyWordObj = new ReportKeyWordsDataDTO();
        List<ReportKeyWordsDataDTO> listKeyWord = new List<ReportKeyWordsDataDTO>();
        int itemIndex = 1;
        foreach (XmlNode node in nodeList) {
            keyWordObj = new ReportKeyWordsDataDTO();
            if (node.Attributes["Name"] != null) {
                keyWordObj.KeyName = node.Attributes["Name"].Value.Trim();
                if (type == ReportKeyWordsDataTypeDTO.BatchImport) {
                    keyWordObj.KeyValue = node.InnerText;
                }
                if (keyWordObj.KeyName == "KeyYear") {
                    year = keyWordObj.KeyValue;
                }
                else if (keyWordObj.KeyName == "KeyMonth") {
                    month = keyWordObj.KeyValue;
                }
                else if (keyWordObj.KeyName == "KeyDeptName") {
                    deptname = keyWordObj.KeyValue;
                }
                keyWordObj.KeyDataType = type;
                keyWordObj.ID = templateId;
                keyWordObj.SortId = itemIndex;
                itemIndex++;
                listKeyWord.Add(keyWordObj);
            }
        }
        return listKeyWord;
    }

    /// <summary>
    /// Template import for the synchronous client. A new template id is requested first so storage
    /// and the generated script share it; the whole upload is read, .cll names go to ImportCellData
    /// with those bytes and all others to ImportZipData, which reads the upload again itself. The
    /// result is a script defining ImportTemplate(), which downloads the stored template into the
    /// cell control and posts its formulas and model back through ReportPage.UpdateAll. Uploads of
    /// one byte or less produce only an empty script block.
    /// </summary>
    private void ImportTemplate() {
        ITemplateInterface service = ServiceFactory.getService() as ITemplateInterface;
        string templateId = service.GetTemplateId().ToString();

        StringBuilder jSBuilder = new StringBuilder();
        jSBuilder.Append(" <script language=\"javascript\" type=\"text/javascript\">");
        string fileName = UploadTemplate.FileName;
        // If GetCleanFileName throws, only the ClientTip_Common_WrongType message is written and
        // the script begun above is dropped.
        try {
            fileName = Ufida.T.EAP.Utils.Security.RequestChecker.GetCleanFileName(fileName);
        }
        catch (Exception) {
            Response.Write("<script>top.window.Talert('" + ResourceHelper.GetResourceValue("UA", "ClientTip_Common_WrongType") + "',5);</script>");
            return;
        }
        int sheets = 0;
        bool flag = false;
        Byte[] bt = new byte[UploadTemplate.ContentLength];
        UploadTemplate.InputStream.Read(bt, 0, UploadTemplate.ContentLength);
        try {

            // The import call runs before any function text is appended, so an exception from it
            // leaves the catch's Talert as a bare statement that runs as soon as the block is
            // parsed, while a failure reported through flag sits inside ImportTemplate() and runs
            // only when that function is called.
            if (bt.Length > 1) {
                try {
                    if (fileName.EndsWith(".cll")) {
                        flag = ImportCellData(templateId, fileName, templateTypeId, sheets, bt);
                    }
                    else {
                        flag = ImportZipData(templateId, fileName, templateTypeId, sheets);
                    }

                    jSBuilder.Append("function ImportTemplate()");
                    jSBuilder.Append("{ debugger;");
                    if (flag) {
                        // Success script: locate the control named by GetCellName, set up
                        // cellTOBillOne and GBill, fetch the stored template as Base64 through
                        // ReportPage.Download with TemplateType, open it with GBill.FD and
                        // Open2Base64, and take the last row and column indexes as GetRows(0)-1
                        // and GetCols(0)-1.
                        string jSStr = @"var objCell = document.getElementById(""" + PageCommon.GetCellName() + @""");
 ";
                        jSBuilder.Append(jSStr);
                        jSStr =
                            @" if(typeof GBill.FD =='undefined'){GBill = GBill.childNodes[9];} if (cellTOBillOne == null) { cellTOBillOne = new Ufida.T.cellTOBillOne(); GBill = objCell;}
  ";
                        jSStr = jSStr + @"var Base64String = ReportPage.Download('" + templateId + "', '" +
                                OperatorType.TemplateType.ToString() + @"').value;
 ";
                        jSStr = jSStr + @" var k = GBill.FD(""Open2Base64"", Base64String);
 ";
                        jSStr += "var Rows=cellTOBillOne.GetRows(0)-1;var Cols=cellTOBillOne.GetCols(0)-1;";
                        jSBuilder.Append(jSStr);
                        jSBuilder.Append("var result = StructFormulaAndModel();");
                        // Arguments follow UpdateAll's signature: templateId, the structure from
                        // StructFormulaAndModel, Cols, Rows, sheet 0, templateId again as
                        // theUpdateId, and templateVersion, JavaScript-encoded inside double
                        // quotes, as tpVersion.
                        jSBuilder.Append("flag = ReportPage.UpdateAll(\"" + templateId + "\", result, Cols, Rows, 0, \"" +
                                         templateId + "\"," + "\"" + HttpUtility.JavaScriptStringEncode(templateVersion) + "\"" + ").value;");

                        jSBuilder.Append("if(flag==true){");
                        jSBuilder.Append(" }else{");
                        int index = fileName.LastIndexOf('.');
                        if (index > 0) {
                            fileName = fileName.Substring(0, index);
                        }
                        jSBuilder.Append(getTalertJs("FP0126"));
                        jSBuilder.Append("}");
                    }
                    else {
                        jSBuilder.Append(getTalertJs("FP0126"));
                    }
                    jSBuilder.Append("}");

                }
                catch (Ufida.T.EAP.ErrorInfo.BusinessException exp) {
                    // A BusinessException message is shown in full, with CRLF turned into <br/>
                    // and the text encoded for a double-quoted JavaScript string.
                    jSBuilder.AppendFormat("Talert(\"{0}\",5);", HttpUtility.JavaScriptStringEncode(exp.Message.Replace("\r\n", "<br/>")));
                }
                catch (Exception) {
                    jSBuilder.Append(getTalertJs("FP0126"));
                }
            }
        }
        catch (Exception) {
            // FP0127 is used only here, for an exception outside the inner handlers; every failure
            // inside them uses FP0126.
            jSBuilder.Append(getTalertJs("FP0127"));
        }
        jSBuilder.Append(" </script>");
        importScript = jSBuilder.ToString();

        Response.Write(importScript);
    }

    /// <summary>
    /// Async counterpart of ImportTemplate: the control comes from BillOneHelper.GetPackedBillOne,
    /// control calls and StructFormulaAndModel are awaited, and FDMore results are read through
    /// .value. A second script block built in dataJSBuilder runs at top level as soon as the page
    /// parses it, reporting the server-side outcome apart from the ImportTemplate() function. The
    /// file name is not passed through GetCleanFileName here.
    /// </summary>
    private void ImportTemplate_New()
    {
        ITemplateInterface service = ServiceFactory.getService() as ITemplateInterface;
        string templateId = service.GetTemplateId().ToString();

        StringBuilder jSBuilder = new StringBuilder();
        StringBuilder dataJSBuilder = new StringBuilder();
        jSBuilder.Append(" <script language=\"javascript\" type=\"text/javascript\">");
        string fileName = UploadTemplate.FileName;
        int sheets = 0;
        bool flag = false;
        Byte[] bt = new byte[UploadTemplate.ContentLength];
        UploadTemplate.InputStream.Read(bt, 0, UploadTemplate.ContentLength);
        try
        {

            if (bt.Length > 1)
            {
                try
                {
                    if (fileName.EndsWith(".cll"))
                    {
                        flag = ImportCellData(templateId, fileName, templateTypeId, sheets, bt);
                    }
                    else
                    {
                        flag = ImportZipData(templateId, fileName, templateTypeId, sheets);
                    }

                    jSBuilder.Append("async function ImportTemplate()");
                    jSBuilder.Append("{ ");
                    if (flag)
                    {
                        string jSStr = @"var objCell = await BillOneHelper.GetPackedBillOne();
 ";
                        jSBuilder.Append(jSStr);
                        jSStr =
                            @" if (cellTOBillOne == null) { cellTOBillOne = await BillOneHelper.GetPackedBillOne(); GBill = objCell;}
  ";
                        jSStr = jSStr + @"var Base64String = ReportPage.Download('" + templateId + "', '" +
                                OperatorType.TemplateType.ToString() + @"').value;
 ";
                        jSStr = jSStr + @" var k = (await objCell.FDMore(""Open2Base64"", Base64String)).value;
 ";
                        jSStr += "var Rows=(await objCell.GetRows(0))-1;var Cols=(await objCell.GetCols(0))-1;";
                        jSBuilder.Append(jSStr);
                        jSBuilder.Append("var result =await StructFormulaAndModel();");
                        jSBuilder.Append("flag = ReportPage.UpdateAll(\"" + templateId + "\", result, Cols, Rows, 0, \"" +
                                         templateId + "\"," + "\"" + HttpUtility.JavaScriptStringEncode(templateVersion) + "\"" + ").value;");

                        jSBuilder.Append("if(flag==true){");
                        // Queued for the top-level block as soon as the server-side import
                        // succeeded, whatever the later client-side UpdateAll returns.
                        dataJSBuilder.Append(@"Talert(UIPGetResouce(""FormReport"",""FP0125""),5);");
                        jSBuilder.Append(" }else{");
                        int index = fileName.LastIndexOf('.');
                        if (index > 0)
                        {
                            fileName = fileName.Substring(0, index);
                        }
                        jSBuilder.Append(getTalertJs("FP0126"));
                        jSBuilder.Append("}");
                    }
                    else
                    {
                        dataJSBuilder.Append(getTalertJs("FP0126"));
                        jSBuilder.Append(getTalertJs("FP0126"));
                    }
                    jSBuilder.Append("}");

                }
                catch (Ufida.T.EAP.ErrorInfo.BusinessException exp)
                {
                    // dataJSBuilder is left as it was here, so the business message appears only
                    // in the first script block.
                    jSBuilder.AppendFormat("Talert(\"{0}\",5);", HttpUtility.JavaScriptStringEncode(exp.Message.Replace("\r\n", "<br/>")));
                }
                catch (Exception)
                {
                    // Cleared first so that a success message queued before the exception is not
                    // shown together with the failure.
                    dataJSBuilder.Clear();
                    dataJSBuilder.Append(getTalertJs("FP0126"));
                    jSBuilder.Append(getTalertJs("FP0126"));
                }
            }
        }
        catch (Exception)
        {
            dataJSBuilder.Clear();
            dataJSBuilder.Append(getTalertJs("FP0127"));
            jSBuilder.Append(getTalertJs("FP0127"));
        }
        // The first block is closed before the dataJSBuilder block is appended, so the two run as
        // separate scripts.
        jSBuilder.Append("</script>");
        jSBuilder.Append(@"<script> " + dataJSBuilder+"</script>");
        importScript = jSBuilder.ToString();

        Response.Write(importScript);
    }

    /// <summary>
    /// Produces two statements for one resource code: a Talert showing the FormReport text and a
    /// FileProgress.prototype.setErrorNumber call with the same text. For FP0126 the result begins
    /// Talert(UIPGetResouce('FormReport','FP0126'),5); and ends with the matching setErrorNumber
    /// call. The code is placed between single quotes without encoding, and every caller here
    /// passes a fixed code.
    /// </summary>
    private string getTalertJs(string errornum) {
        return string.Format(@"Talert(UIPGetResouce('FormReport','{0}'),5);FileProgress.prototype.setErrorNumber(UIPGetResouce('FormReport','{0}'));", errornum);
    }

    /// <summary>
    /// Report-data import for the synchronous client. A new report id is taken first; the upload
    /// must be a .zip that the unzip helper reports as XmlHasReportData, and the inner file name
    /// then decides the route. An inner .xml becomes a script that writes each value into the cell
    /// control and then calls ReportPage.Upload and ReportPage.UpdateReportData; an inner .cll
    /// stages the report DTOs in session and emits a script that downloads and saves them. The
    /// keyword list is also kept in session for Upload.
    /// </summary>
    private void ImportReportData() {

        ServiceFactory.getService();
        if (_IReportInterface == null) {
            _IReportInterface = ServiceFactory.getService() as IReportInterface;
        }

        // The id is allocated before the upload is examined and is the one every generated call
        // and staged DTO uses.
        int reportId = _IReportInterface.GetReportId();
        string reportIDTemp = reportId.ToString();

        StringBuilder jSBuilder = new StringBuilder();
        jSBuilder.Append(" <script language=\"javascript\" type=\"text/javascript\">");
        jSBuilder.Append("function ImportReportData()");
        jSBuilder.Append("{");

        string templeDir = UploadTemplate.FileName;

        try {
            templeDir = Ufida.T.EAP.Utils.Security.RequestChecker.GetCleanFileName(templeDir);
        }
        catch (Exception) {
            Response.Write("<script>top.window.Talert('" + ResourceHelper.GetResourceValue("UA", "ClientTip_Common_WrongType") + "',5);</script>");
            return;
        }

        string v_year = string.Empty;
        string v_month = string.Empty;
        string v_deptname = string.Empty;
        List<ReportKeyWordsDataDTO> keyWordList = new List<ReportKeyWordsDataDTO>();

        byte[] bt = new byte[UploadTemplate.ContentLength];

        // Only a name ending in .zip creates the helper; any other name leaves unziphelper null
        // and the method stops at the check below.
        bool ext = templeDir.EndsWith(".zip");

        ImportFileUnZipHelper unziphelper = null;
        if (ext) {
            unziphelper = new ImportFileUnZipHelper(UploadTemplate, templeFileRoot, ReportKeyWordsDataTypeDTO.BatchImport);

            // On FileSuffixError, the default year, month and department from PageCommon are
            // written into the helper as keywords, with Y as the fourth argument, and the helper
            // is marked complete; its flag is read again below.
            if (unziphelper.GetUnZipFlag() == UnZipFlag.FileSuffixError) {
                PageCommon pageCommon = new PageCommon();
                int year = pageCommon.GetDefaulYear();
                v_year = year.ToString();
                v_month = pageCommon.GetDefaultMonth().ToString();
                v_deptname = pageCommon.GetDefaultDeptName();
                unziphelper.AddDefaultKeyWorlds(v_year, v_month, v_deptname, "Y");
                unziphelper.SetFlagComplete();
            }
            else if (unziphelper.GetUnZipFlag() == UnZipFlag.XmlHasReportData) {
                // Otherwise the year, month and department come from the keywords the helper found
                // in the archive.
                v_year = unziphelper.GetKeyWordValueInDict("KeyYear");
                v_month = unziphelper.GetKeyWordValueInDict("KeyMonth");
                v_deptname = unziphelper.GetKeyWordValueInDict("KeyDeptName");
            }


            // The bytes are read before DeleteUnzipFile runs, and templeDir becomes the archive's
            // filename entry, so the .xml or .cll test below looks at the inner file rather than
            // the uploaded archive name.
            if (unziphelper.GetUnZipFlag() == UnZipFlag.XmlHasReportData) {
                keyWordList = unziphelper.GetKeyWordListInDict();
                bt = unziphelper.ReportDataInByteArray();
                unziphelper.DeleteUnzipFile();
                templeDir = unziphelper.GetFileInfoInDict("filename");
            }
        }
        // Import continues only when the helper ended with XmlHasReportData.
        if ((unziphelper == null) || (unziphelper.GetUnZipFlag() != UnZipFlag.XmlHasReportData)) {
            jSBuilder.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0104\"),5);");
            jSBuilder.Append(" </script>");
            return;
        }

        TUFOSession session = TUFOSessionManager.GetSession(Ufida.T.EAP.DataStruct.Context.TPContext.Current.Session);
        // SetKeyList is given the keywords with the template type id before the list is stored
        // under Tufo_BatchImport_KeyWordList, where Upload picks it up.
        SetKeyList(keyWordList, templateTypeId);
        //将关键字保存以便查看报表的时候使用
        session["Tufo_BatchImport_KeyWordList"] = keyWordList;
        ReportBasicDTO reportBasicDTO = new ReportBasicDTO();
        ReportTemplateModelDTO templateModel = new ReportTemplateModelDTO();
        //这里用于创建报表只有创建了报表模型才能保存数据
        bool flg = true;

        //根据传入的UpdateId更新报表

        if (templeDir.EndsWith(".xml", StringComparison.CurrentCultureIgnoreCase)) {
            // handFileName strips the extension, and clientScript from CreateScript is placed
            // first in the function body, so the template is downloaded, opened and cleared before
            // the imported values are written into it.
            templeDir = handFileName(templeDir);
            jSBuilder.Append(clientScript);
            // The payload is decoded as GB2312 and lower-cased before parsing, which is why
            // element and attribute names below are matched in lower case
            // (reportmodel/sheet/total, rows, cols, row, col) and why text values also arrive
            // lower-cased.
            xml = Encoding.GetEncoding("gb2312").GetString(bt);
            //获取单元格替换所需的变量
            XmlDocument doc = new XmlDocument();
            // With a null XmlResolver, LoadXml resolves no external entities or DTDs.
            doc.XmlResolver = null;
            try {
                xml = xml.ToLower();
                doc.LoadXml(xml);
                XmlElement root = doc.DocumentElement;
                // The total node sizes the sheet with one more than its totals: rows 20 and cols 8
                // produce SetRows(21,0) and SetCols(9,0). A total node without rows ends the
                // method; a non-numeric rows value or a missing cols attribute skips the resize,
                // but the cells are still written.
                XmlNode totalNode = doc.SelectSingleNode("reportmodel/sheet/total");
                var totalRows = 0;
                var totalCols = 0;

                //获取总的行列数//获取总的行
                if (totalNode.Attributes["rows"] != null) {
                    if (Int32.TryParse(totalNode.Attributes["rows"].Value, out totalRows)) {
                        if (totalNode.Attributes["cols"] != null) {
                            Int32.TryParse(totalNode.Attributes["cols"].Value, out totalCols); //获取总的列
                            jSBuilder.Append(string.Concat("cellTOBillOne.SetRows(", (totalRows + 1), ",0);"));
                            jSBuilder.Append(string.Concat("cellTOBillOne.SetCols(", (totalCols + 1), ",0);"));
                        }
                    }
                }
                else {
                    return;
                }

                int row = -1, col = -1;
                string newValue = string.Empty;
                if (root.ChildNodes.Count > 0) {
                    // Only the children of the root's first child, the first sheet, are visited;
                    // each non-total child with a positive row and column produces one script
                    // fragment.
                    foreach (XmlNode childNode in root.ChildNodes[0].ChildNodes) {
                        if (childNode.Name.ToLower() != "total")        //判断该子节点是否为Total
                        {
                            if (childNode.Attributes["row"] != null && childNode.Attributes["col"] != null) {
                                Int32.TryParse(childNode.Attributes["row"].Value, out row);
                                Int32.TryParse(childNode.Attributes["col"].Value, out col);
                            }
                            if (row > 0 && col > 0 && row > 0) {
                                // The value is trimmed, stripped of CR and LF, JavaScript-encoded
                                // for the double-quoted literal below, stripped of #error and
                                // trimmed again, so a cell holding only #error ends up empty and
                                // is handled like an empty cell.
                                newValue = childNode.InnerText.Trim();//报表数据
                                newValue = newValue.Replace("\r", string.Empty);//针对报表数据里带有回车换行的数据统一处理
                                newValue = newValue.Replace("\n", "");
                                newValue = HttpUtility.JavaScriptStringEncode(newValue);
                                newValue = newValue.Replace("#error", "");//替换非法值
                                newValue = newValue.Trim();
                                if (newValue.Length > 0) {
                                    decimal test;
                                    // decimal.TryParse uses the current culture, so under a
                                    // culture whose group separator is a comma, 1,234 counts as
                                    // numeric. Numeric text calls D first and falls back to S when
                                    // D throws; other text calls S first and falls back to D.
                                    // Positions are passed column first, so a node with row 3 and
                                    // col 5 yields calls of the form D(5,3,0,...).
                                    if (decimal.TryParse(newValue, out test)) {
                                        jSBuilder.AppendFormat(
                                            @"
                                                               _formulaText = cellTOBillOne.GetFormula({0}, {1}, 0);
                                                            if (_formulaText == """") {{
                                                                try{{cellTOBillOne.D({0},{1},0,""{2}"");}}
                                                                catch(e){{ cellTOBillOne.S({0},{1},0,""{2}"");}} 
                                                            }}
                                                            else {{
                                                               try{{cellTOBillOne.D({0},{1},0,""{2}"");}}
                                                                catch(e){{ cellTOBillOne.S({0},{1},0,""{2}"");}}
                                                            }}
                                                   ", col, row, newValue);
                                    }
                                    else {
                                        jSBuilder.AppendFormat(@"
                                                               _formulaText = cellTOBillOne.GetFormula({0}, {1}, 0);
                                                            if (_formulaText == """") {{
                                                                try{{cellTOBillOne.S({0},{1},0,""{2}"");}}
                                                                catch(e){{ cellTOBillOne.D({0},{1},0,""{2}"");}} 
                                                            }}
                                                            else {{
                                                               try{{cellTOBillOne.S({0},{1},0,""{2}"");}}
                                                                catch(e){{ cellTOBillOne.D({0},{1},0,""{2}"");}}
                                                            }}
                                                   ", col, row, newValue);
                                    }
                                }
                                else {
                                    // An empty value calls S with an empty string when GetFormula
                                    // returns an empty string; when the cell has a formula it
                                    // calls D with 0 instead, falling back to S with an empty
                                    // string.
                                    jSBuilder.AppendFormat(@"
                                                               _formulaText = cellTOBillOne.GetFormula({0}, {1}, 0);
                                                            if (_formulaText == """") {{
                                                                cellTOBillOne.S({0},{1},0,""{2}"");
                                                            }}
                                                            else {{
                                                                try{{cellTOBillOne.D({0},{1},0,""0"");}}
                                                                catch(e){{cellTOBillOne.S({0},{1},0,""{2}"");}}
                                                            }}
                                                   ", col, row, string.Empty);
                                }
                            }
                        }
                    }
                }
            }
            catch (XmlException) {
                jSBuilder.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
                jSBuilder.Append(" </script>");
                return;
            }
            // After all cell fragments the function calls SetButton and GBill.FD with SaveBase64,
            // and returns early if that result is an empty string.
            jSBuilder.Append("SetButton();").Append("\r\n  ");
            jSBuilder.Append(@" var BillData=GBill.FD(""SaveBase64"", """");");
            jSBuilder.Append(" if (BillData == \"\") return; ");
            // Arguments map onto Upload's parameters: BillData, ReportData as OperatorType, the
            // stripped name, template type id, the new report id, current subsystem, UpdateId
            // (always 0) in the sessionId slot, an empty action and import as ImportFlag, then
            // year, month and department. The empty action sends Upload to CreateReport, which
            // stages the DTOs that the UpdateReportData call below consumes, so the two calls must
            // stay in this order.
            jSBuilder.Append(@" var k = ReportPage.Upload(BillData, ""ReportData"", '" + HttpUtility.JavaScriptStringEncode(templeDir) + "', '" +
                             HttpUtility.JavaScriptStringEncode(templateTypeId) + @"', '" + reportIDTemp + @"', '" + CurrentSubSys + @"', '" + UpdateId +
                             @"', """",""import"",'" + HttpUtility.JavaScriptStringEncode(v_year) + @"','" + HttpUtility.JavaScriptStringEncode(v_month) + "','" + HttpUtility.JavaScriptStringEncode(v_deptname) + @"').value; ");

            jSBuilder.Append("var flag=ReportPage.ExistReport(\"" + reportIDTemp + "\",\"ReportData\").value;\r\n");
            jSBuilder.Append("var CurSheet = cellTOBillOne.GetCurSheet();\r\n");
            // Row and column counts are sent as the last indexes of the current sheet, GetRows and
            // GetCols minus one.
            jSBuilder.Append("var Rows = cellTOBillOne.GetRows(CurSheet) - 1;\r\n");
            jSBuilder.Append("var Cols = cellTOBillOne.GetCols(CurSheet) - 1;\r\n");
            jSBuilder.Append("var dataSource = StructReportDataModel();\r\n");

            jSBuilder.Append("flag = ReportPage.UpdateReportData(\"" + reportIDTemp + "\"" 
                             + ",dataSource, Cols , Rows , CurSheet,\"\",\"" + UpdateId + "\").value;\r\n");
            jSBuilder.Append("if(flag==true) \r\n");

            jSBuilder.Append("{");
            jSBuilder.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0125\"),5);\r\n");

            // window.returnValue is set only when UpdateReportData reports success.
            jSBuilder.Append(" window.returnValue=true;\r\n");

            jSBuilder.Append("}");

            jSBuilder.Append("else");

            jSBuilder.Append("{");
            jSBuilder.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);\r\n");
            jSBuilder.Append("}");
            jSBuilder.Append("}");
        }
        else if (templeDir.EndsWith(".cll", StringComparison.CurrentCultureIgnoreCase)) {
            //获取单元格替换所需的变量
            templeDir = handFileName(templeDir);
            // The .cll route saves nothing directly: it fills the report DTOs, stages them in
            // session and emits a script whose UpdateReportData call stores them. flg is always
            // true here, and bytes of one or fewer skip the staging and the script body.
            try {
                string content = string.Empty;

                int sheet = 1;
                if (flg) {
                    //报表基础信息
                    ReportTemplateBasicDTO template = new ReportTemplateBasicDTO();
                    // The template type id is looked up as a template to obtain the SubSysId
                    // recorded on the new report.
                    template = templateService.GetTemplateBasicByID(templateTypeId);

                    reportBasicDTO.CreateDate = CurrentUser.LoginDate;
                    reportBasicDTO.Createor = CurrentUser.PersonName;
                    reportBasicDTO.Memo = string.Empty;
                    reportBasicDTO.ReportFlag = ReportFlagDTO.BatchReport;
                    reportBasicDTO.ReportID = reportIDTemp;
                    reportBasicDTO.ReportName = templeDir;
                    reportBasicDTO.SubSysId = template.SubSysId;
                    reportBasicDTO.TemplateId = templateTypeId;
                    reportBasicDTO.TypeID = string.Empty;
                    reportBasicDTO.UpdateDate = DateTime.MaxValue;
                    reportBasicDTO.Updater = CurrentUser.PersonName;
                    reportBasicDTO.UpdateID = reportIDTemp;

                    if (bt.Length > 1) {

                        try {
                            ReportDataDTO reportDataDTO = null;
                            List<ReportDataDTO> listReportData = new List<ReportDataDTO>();
                            // One data record per sheet, with empty data and 50 columns by 30
                            // rows; sheet is 1, so exactly one record.
                            for (int i = 0; i < sheet; i++) {
                                reportDataDTO = new ReportDataDTO();
                                reportDataDTO.ReportData = content;
                                reportDataDTO.ReportID = reportIDTemp;
                                reportDataDTO.TemplateChanged = TemplateChangeFlagDTO.DataChange;
                                reportDataDTO.TemplateId = templateTypeId;
                                reportDataDTO.UpdateID = reportIDTemp;
                                reportDataDTO.Cols = 50;
                                reportDataDTO.Rows = 30;
                                listReportData.Add(reportDataDTO);
                            }

                            ReportFormatDTO format = new ReportFormatDTO();
                            format.FormatData = bt;
                            format.ReportID = reportIDTemp;
                            format.UpdateID = reportIDTemp;
                            // Keywords are rebound from the template type id to the new report id
                            // and marked BatchImport before staging.
                            foreach (ReportKeyWordsDataDTO keyword in keyWordList) {
                                keyword.ID = reportIDTemp;
                                keyword.KeyDataType = ReportKeyWordsDataTypeDTO.BatchImport;
                            }

                            session["_saveTUFOData_d_ReportBasicDTO"] = reportBasicDTO;
                            session["_saveTUFOData_d_ReportFormatDTO"] = format;
                            session["_saveTUFOData_d_dataList"] = listReportData;
                            session["_saveTUFOData_d_keyWordsDataList"] = keyWordList;
                            session["_saveTUFOData_d_ReportFlag"] = reportBasicDTO.ReportFlag;
                            //这里如果要调用UpdataReport接口更新表样，需要单元格控件变量Rows、Cols格值等信息
                            bool isOk = true;
                            // The same format object is also stored under the _ForCllFile key
                            // because the report is not saved yet: Download finds no stored format
                            // for this id, takes this entry once when the emitted script asks for
                            // it, and removes it.
                            session["_saveTUFOData_d_ReportFormatDTO_ForCllFile"] = format;
                            if (isOk) {
                                // Script: locate the control, insert the login script that
                                // CellScriptCreator emits for cellTOBillOne, set up cellTOBillOne
                                // and GBill, download the staged .cll bytes through
                                // ReportPage.Download with ReportData and open them, then send the
                                // current sheet through UpdateReportData. Only failure shows a
                                // message on this route.
                                string jSStr = "var objCell = document.getElementById(\"" + PageCommon.GetCellName() + "\");";
                                jSBuilder.Append(jSStr);

                                // 获取客户端的登陆JavaScript语句
                                CellScriptCreator cellScriptCreator = new CellScriptCreator("cellTOBillOne");
                                string cellLoginScriptReplace = cellScriptCreator.Login();
                                jSBuilder.Append(cellLoginScriptReplace);
                                jSStr =
                                    @" if(typeof GBill.FD =='undefined'){GBill = GBill.childNodes[9];} if (cellTOBillOne == null) { cellTOBillOne = new Ufida.T.cellTOBillOne(); GBill = objCell;}   ";
                                jSStr = jSStr + @"var Base64String = ReportPage.Download('" + reportIDTemp +
                                        "', '" + OperatorType.ReportData + @"').value;
 ";
                                jSStr = jSStr + @" var k = GBill.FD(""Open2Base64"", Base64String);
 ";
                                jSBuilder.Append(jSStr);

                                jSBuilder.Append("var CurSheet = cellTOBillOne.GetCurSheet();");
                                jSBuilder.Append("var Rows = cellTOBillOne.GetRows(CurSheet) - 1;");
                                jSBuilder.Append("var Cols = cellTOBillOne.GetCols(CurSheet) - 1;");
                                jSBuilder.Append("var dataSource = StructReportDataModel();");
                                jSBuilder.Append("var flag = ReportPage.UpdateReportData(\"" + reportIDTemp + "\""
                                                 + ",dataSource, Cols , Rows , CurSheet,\"\",\"" + UpdateId
                                                 + "\").value;");
                                jSBuilder.Append("if(flag==true)");
                                jSBuilder.Append("{");
                                jSBuilder.Append("}");

                                jSBuilder.Append("else");

                                jSBuilder.Append("{");
                                jSBuilder.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
                                jSBuilder.Append("}");
                            }
                            else {
                                jSBuilder.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
                            }

                            jSBuilder.Append("}");
                        }
                        catch (Exception) {
                            jSBuilder.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
                        }
                    }

                }
                else {
                    jSBuilder.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
                }
            }
            catch (Exception) {
                jSBuilder.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
            }
        }
        jSBuilder.Append(" </script>");
        importScript = jSBuilder.ToString();
        Response.Write(importScript);
    }

    /// <summary>
    /// Async counterpart of ImportReportData with the same flow, session keys and order of
    /// generated calls; control calls are awaited, GBill.FDMore results are read through .value,
    /// the .cll route takes its control from BillOneHelper.GetPackedBillOne, and the file name is
    /// not passed through GetCleanFileName. On the .cll route a successful UpdateReportData shows a
    /// fixed literal message instead of a resource text.
    /// </summary>
    private void ImportReportData_New()
    {
        ServiceFactory.getService();
        if (_IReportInterface == null)
        {
            _IReportInterface = ServiceFactory.getService() as IReportInterface;
        }

        int reportId = _IReportInterface.GetReportId();
        string reportIDTemp = reportId.ToString();

        StringBuilder jSBuilder = new StringBuilder();
        jSBuilder.Append(" <script language=\"javascript\" type=\"text/javascript\">");
        jSBuilder.Append("async function ImportReportData()");
        jSBuilder.Append("{");

        string templeDir = UploadTemplate.FileName;

        string v_year = string.Empty;
        string v_month = string.Empty;
        string v_deptname = string.Empty;
        List<ReportKeyWordsDataDTO> keyWordList = new List<ReportKeyWordsDataDTO>();

        byte[] bt = new byte[UploadTemplate.ContentLength];

        bool ext = templeDir.EndsWith(".zip");

        ImportFileUnZipHelper unziphelper = null;
        if (ext)
        {
            unziphelper = new ImportFileUnZipHelper(UploadTemplate, templeFileRoot, ReportKeyWordsDataTypeDTO.BatchImport);

            if (unziphelper.GetUnZipFlag() == UnZipFlag.FileSuffixError)
            {
                PageCommon pageCommon = new PageCommon();
                int year = pageCommon.GetDefaulYear();
                v_year = year.ToString();
                v_month = pageCommon.GetDefaultMonth().ToString();
                v_deptname = pageCommon.GetDefaultDeptName();
                unziphelper.AddDefaultKeyWorlds(v_year, v_month, v_deptname, "Y");
                unziphelper.SetFlagComplete();
            }
            else if (unziphelper.GetUnZipFlag() == UnZipFlag.XmlHasReportData)
            {
                v_year = unziphelper.GetKeyWordValueInDict("KeyYear");
                v_month = unziphelper.GetKeyWordValueInDict("KeyMonth");
                v_deptname = unziphelper.GetKeyWordValueInDict("KeyDeptName");
            }


            if (unziphelper.GetUnZipFlag() == UnZipFlag.XmlHasReportData)
            {
                keyWordList = unziphelper.GetKeyWordListInDict();
                bt = unziphelper.ReportDataInByteArray();
                unziphelper.DeleteUnzipFile();
                templeDir = unziphelper.GetFileInfoInDict("filename");
            }
        }
        if ((unziphelper == null) || (unziphelper.GetUnZipFlag() != UnZipFlag.XmlHasReportData))
        {
            jSBuilder.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0104\"),5);");
            jSBuilder.Append(" </script>");
            return;
        }

        TUFOSession session = TUFOSessionManager.GetSession(Ufida.T.EAP.DataStruct.Context.TPContext.Current.Session);
        SetKeyList(keyWordList, templateTypeId);
        //将关键字保存以便查看报表的时候使用
        session["Tufo_BatchImport_KeyWordList"] = keyWordList;
        ReportBasicDTO reportBasicDTO = new ReportBasicDTO();
        ReportTemplateModelDTO templateModel = new ReportTemplateModelDTO();
        //这里用于创建报表只有创建了报表模型才能保存数据
        bool flg = true;

        //根据传入的UpdateId更新报表

        if (templeDir.EndsWith(".xml", StringComparison.CurrentCultureIgnoreCase))
        {
            templeDir = handFileName(templeDir);
            // clientScript from CreateScript_New is a declaration of async ImportClientJs, so
            // inserting it here defines that function inside ImportReportData; its template
            // loading runs only where ImportClientJs is called.
            jSBuilder.Append(clientScript);
            xml = Encoding.GetEncoding("gb2312").GetString(bt);
            //获取单元格替换所需的变量
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                xml = xml.ToLower();
                doc.LoadXml(xml);
                XmlElement root = doc.DocumentElement;
                XmlNode totalNode = doc.SelectSingleNode("reportmodel/sheet/total");
                var totalRows = 0;
                var totalCols = 0;

                //获取总的行列数//获取总的行
                if (totalNode.Attributes["rows"] != null)
                {
                    if (Int32.TryParse(totalNode.Attributes["rows"].Value, out totalRows))
                    {
                        if (totalNode.Attributes["cols"] != null)
                        {
                            Int32.TryParse(totalNode.Attributes["cols"].Value, out totalCols); //获取总的列
                            // Awaited resize with the same one-extra rule as the synchronous
                            // version: rows 20 give SetRows(21,0).
                            jSBuilder.Append(string.Concat("await cellTOBillOne.SetRows(", (totalRows + 1), ",0);"));
                            jSBuilder.Append(string.Concat("await cellTOBillOne.SetCols(", (totalCols + 1), ",0);"));
                        }
                    }
                }
                else
                {
                    return;
                }

                int row = -1, col = -1;
                string newValue = string.Empty;
                if (root.ChildNodes.Count > 0)
                {
                    foreach (XmlNode childNode in root.ChildNodes[0].ChildNodes)
                    {
                        if (childNode.Name.ToLower() != "total")        //判断该子节点是否为Total
                        {
                            if (childNode.Attributes["row"] != null && childNode.Attributes["col"] != null)
                            {
                                Int32.TryParse(childNode.Attributes["row"].Value, out row);
                                Int32.TryParse(childNode.Attributes["col"].Value, out col);
                            }
                            if (row > 0 && col > 0 && row > 0)
                            {
                                newValue = childNode.InnerText.Trim();//报表数据
                                newValue = newValue.Replace("\r", string.Empty);//针对报表数据里带有回车换行的数据统一处理
                                newValue = newValue.Replace("\n", "");
                                newValue = HttpUtility.JavaScriptStringEncode(newValue);
                                newValue = newValue.Replace("#error", "");//替换非法值
                                newValue = newValue.Trim();
                                if (newValue.Length > 0)
                                {
                                    decimal test;
                                    if (decimal.TryParse(newValue, out test))
                                    {
                                        jSBuilder.AppendFormat(
                                            @"
                                                               _formulaText = await cellTOBillOne.GetFormula({0}, {1}, 0);
                                                            if (_formulaText == """") {{
                                                                try{{await cellTOBillOne.D({0},{1},0,""{2}"");}}
                                                                catch(e){{ await cellTOBillOne.S({0},{1},0,""{2}"");}} 
                                                            }}
                                                            else {{
                                                               try{{await cellTOBillOne.D({0},{1},0,""{2}"");}}
                                                                catch(e){{ await cellTOBillOne.S({0},{1},0,""{2}"");}}
                                                            }}
                                                   ", col, row, newValue);
                                    }
                                    else
                                    {
                                        jSBuilder.AppendFormat(@"
                                                               _formulaText = await cellTOBillOne.GetFormula({0}, {1}, 0);
                                                            if (_formulaText == """") {{
                                                                try{{await cellTOBillOne.S({0},{1},0,""{2}"");}}
                                                                catch(e){{ await cellTOBillOne.D({0},{1},0,""{2}"");}} 
                                                            }}
                                                            else {{
                                                               try{{await cellTOBillOne.S({0},{1},0,""{2}"");}}
                                                                catch(e){{ await cellTOBillOne.D({0},{1},0,""{2}"");}}
                                                            }}
                                                   ", col, row, newValue);
                                    }
                                }
                                else
                                {
                                    jSBuilder.AppendFormat(@"
                                                               _formulaText = await cellTOBillOne.GetFormula({0}, {1}, 0);
                                                            if (_formulaText == """") {{
                                                                await cellTOBillOne.S({0},{1},0,""{2}"");
                                                            }}
                                                            else {{
                                                                try{{await cellTOBillOne.D({0},{1},0,""0"");}}
                                                                catch(e){{await cellTOBillOne.S({0},{1},0,""{2}"");}}
                                                            }}
                                                   ", col, row, string.Empty);
                                }
                            }
                        }
                    }
                }
            }
            catch (XmlException)
            {
                jSBuilder.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
                jSBuilder.Append(" </script>");
                return;
            }
            jSBuilder.Append("SetButton();").Append("\r\n  ");
            // FDMore's result is read through .value; an empty string stops the function before
            // anything is uploaded.
            jSBuilder.Append(@" var BillData=(await GBill.FDMore(""SaveBase64"", """")).value;");
            jSBuilder.Append(" if (BillData == \"\") return; ");
            // Same argument mapping and order as the synchronous version: Upload stages the DTOs
            // that UpdateReportData then consumes.
            jSBuilder.Append(@" var k = ReportPage.Upload(BillData, ""ReportData"", '" + HttpUtility.JavaScriptStringEncode(templeDir) + "', '" +
                             HttpUtility.JavaScriptStringEncode(templateTypeId) + @"', '" + reportIDTemp + @"', '" + CurrentSubSys + @"', '" + UpdateId +
                             @"', """",""import"",'" + HttpUtility.JavaScriptStringEncode(v_year) + @"','" + HttpUtility.JavaScriptStringEncode(v_month) + "','" + HttpUtility.JavaScriptStringEncode(v_deptname) + @"').value; ");

            jSBuilder.Append("var flag=ReportPage.ExistReport(\"" + reportIDTemp + "\",\"ReportData\").value;\r\n");
            jSBuilder.Append("var CurSheet = await cellTOBillOne.GetCurSheet();\r\n");
            jSBuilder.Append("var Rows = await cellTOBillOne.GetRows(CurSheet) - 1;\r\n");
            jSBuilder.Append("var Cols = await cellTOBillOne.GetCols(CurSheet) - 1;\r\n");
            jSBuilder.Append("var dataSource = await StructReportDataModel();\r\n");

            jSBuilder.Append("flag = ReportPage.UpdateReportData(\"" + reportIDTemp + "\""
                             + ",dataSource, Cols , Rows , CurSheet,\"\",\"" + UpdateId + "\").value;\r\n");
            jSBuilder.Append("if(flag==true) \r\n");

            jSBuilder.Append("{");
            jSBuilder.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0125\"),5);\r\n");

            jSBuilder.Append(" window.returnValue=true;\r\n");

            jSBuilder.Append("}");

            jSBuilder.Append("else");

            jSBuilder.Append("{");
            jSBuilder.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);\r\n");
            jSBuilder.Append("}");
            jSBuilder.Append("}");
        }
        else if (templeDir.EndsWith(".cll", StringComparison.CurrentCultureIgnoreCase))
        {
            //获取单元格替换所需的变量
            templeDir = handFileName(templeDir);
            try
            {
                string content = string.Empty;

                int sheet = 1;
                if (flg)
                {
                    //报表基础信息
                    ReportTemplateBasicDTO template = new ReportTemplateBasicDTO();
                    template = templateService.GetTemplateBasicByID(templateTypeId);

                    reportBasicDTO.CreateDate = CurrentUser.LoginDate;
                    reportBasicDTO.Createor = CurrentUser.PersonName;
                    reportBasicDTO.Memo = string.Empty;
                    reportBasicDTO.ReportFlag = ReportFlagDTO.BatchReport;
                    reportBasicDTO.ReportID = reportIDTemp;
                    reportBasicDTO.ReportName = templeDir;
                    reportBasicDTO.SubSysId = template.SubSysId;
                    reportBasicDTO.TemplateId = templateTypeId;
                    reportBasicDTO.TypeID = string.Empty;
                    reportBasicDTO.UpdateDate = DateTime.MaxValue;
                    reportBasicDTO.Updater = CurrentUser.PersonName;
                    reportBasicDTO.UpdateID = reportIDTemp;

                    if (bt.Length > 1)
                    {

                        try
                        {
                            ReportDataDTO reportDataDTO = null;
                            List<ReportDataDTO> listReportData = new List<ReportDataDTO>();
                            for (int i = 0; i < sheet; i++)
                            {
                                reportDataDTO = new ReportDataDTO();
                                reportDataDTO.ReportData = content;
                                reportDataDTO.ReportID = reportIDTemp;
                                reportDataDTO.TemplateChanged = TemplateChangeFlagDTO.DataChange;
                                reportDataDTO.TemplateId = templateTypeId;
                                reportDataDTO.UpdateID = reportIDTemp;
                                reportDataDTO.Cols = 50;
                                reportDataDTO.Rows = 30;
                                listReportData.Add(reportDataDTO);
                            }

                            ReportFormatDTO format = new ReportFormatDTO();
                            format.FormatData = bt;
                            format.ReportID = reportIDTemp;
                            format.UpdateID = reportIDTemp;
                            foreach (ReportKeyWordsDataDTO keyword in keyWordList)
                            {
                                keyword.ID = reportIDTemp;
                                keyword.KeyDataType = ReportKeyWordsDataTypeDTO.BatchImport;
                            }

                            session["_saveTUFOData_d_ReportBasicDTO"] = reportBasicDTO;
                            session["_saveTUFOData_d_ReportFormatDTO"] = format;
                            session["_saveTUFOData_d_dataList"] = listReportData;
                            session["_saveTUFOData_d_keyWordsDataList"] = keyWordList;
                            session["_saveTUFOData_d_ReportFlag"] = reportBasicDTO.ReportFlag;
                            //这里如果要调用UpdataReport接口更新表样，需要单元格控件变量Rows、Cols格值等信息
                            bool isOk = true;
                            session["_saveTUFOData_d_ReportFormatDTO_ForCllFile"] = format;
                            if (isOk)
                            {
                                // The control handle comes from BillOneHelper; CellScriptCreator
                                // still emits its login script for cellTOBillOne before the staged
                                // .cll bytes are downloaded and opened.
                                string jSStr = "var objCell = await BillOneHelper.GetPackedBillOne();";
                                jSBuilder.Append(jSStr);

                                // 获取客户端的登陆JavaScript语句
                                CellScriptCreator cellScriptCreator = new CellScriptCreator("cellTOBillOne");
                                string cellLoginScriptReplace = cellScriptCreator.Login();
                                jSBuilder.Append(cellLoginScriptReplace);
                                jSStr =
                                    @" if (cellTOBillOne == null) { cellTOBillOne = await BillOneHelper.GetPackedBillOne(); GBill = objCell;}   ";
                                jSStr = jSStr + @"var Base64String = ReportPage.Download('" + reportIDTemp +
                                        "', '" + OperatorType.ReportData + @"').value;
 ";
                                jSStr = jSStr + @" var k = (await GBill.FDMore(""Open2Base64"", Base64String)).value;
 ";
                                jSBuilder.Append(jSStr);

                                jSBuilder.Append("var CurSheet = await cellTOBillOne.GetCurSheet();");
                                jSBuilder.Append("var Rows = await cellTOBillOne.GetRows(CurSheet) - 1;");
                                jSBuilder.Append("var Cols = await cellTOBillOne.GetCols(CurSheet) - 1;");
                                jSBuilder.Append("var dataSource = await StructReportDataModel();");
                                jSBuilder.Append("var flag = ReportPage.UpdateReportData(\"" + reportIDTemp + "\""
                                                 + ",dataSource, Cols , Rows , CurSheet,\"\",\"" + UpdateId
                                                 + "\").value;");
                                jSBuilder.Append("if(flag==true)");
                                // Fixed literal text instead of a UIPGetResouce lookup, unlike
                                // every other message in this class.
                                jSBuilder.Append("{   Talert('导入成功,请刷新页面!'); ");
                                jSBuilder.Append("}");

                                jSBuilder.Append("else");

                                jSBuilder.Append("{");
                                jSBuilder.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
                                jSBuilder.Append("}");
                            }
                            else
                            {
                                jSBuilder.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
                            }

                            jSBuilder.Append("}");
                        }
                        catch (Exception)
                        {
                            jSBuilder.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
                        }
                    }

                }
                else
                {
                    jSBuilder.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
                }
            }
            catch (Exception)
            {
                jSBuilder.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
            }
        }
        jSBuilder.Append(" </script>");
        importScript = jSBuilder.ToString();
        Response.Write(importScript);
    }

    /// <summary>
    /// Strips the last extension and falls back to FormReport when nothing is left: Sales.xml gives
    /// Sales, a.b.xml gives a.b, .xml stays whole because its dot is at index 0, and an empty name
    /// gives FormReport.
    /// </summary>
    private string handFileName(string fileName) {
        int index = fileName.LastIndexOf('.');
        if (index > 0)
            fileName = fileName.Substring(0, index);
        if (fileName.Length < 1) fileName = "FormReport";//增加导入文件名的健全性
        return fileName;
    }

    /// <summary>
    /// Runs the synchronous dispatcher whichever script flavour the page was loaded with.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e) {
        ToUpload();
    }

    /// <summary>
    /// Builds clientScript for the synchronous .xml import: a set-up prefix that prepares
    /// cellTOBillOne and GBill, followed by statements chosen by operator type. The local
    /// importScript hides the field of the same name, so the field is not changed here.
    /// </summary>
    protected void CreateScript() {
        string importScript = string.Empty;
        // When GBill has no FD member, GBill is replaced by its childNodes[9] before cellTOBillOne
        // is created.
        string existClick = " if(typeof GBill.FD =='undefined'){GBill = GBill.childNodes[9];}"+
            "if (cellTOBillOne == null)\r\n " +
            "{cellTOBillOne = new Ufida.T.cellTOBillOne(); \r\n GBill = objCell; \r\n}";

        // For report data outside multiimport, the Button1, upFileRow, Button2 and submit elements
        // are hidden; in multiimport only next is hidden. Then the template for templateTypeId is
        // downloaded and opened, the range from (1,1) to the last row and column is selected, and
        // Clear(1) is called on it.
        if (CurrentOperatorType == OperatorType.ReportData) {
            if (opFlag.ToLower() != "multiimport") {
                importScript += "var btn1=document.getElementById(\"Button1\");btn1.style.display=\"none\";";
                importScript += "var upFileRow = document.getElementById(\"upFileRow\");upFileRow.style.display = \"none\";";
                importScript += "var btn2 = document.getElementById(\"Button2\");btn2.style.display = \"none\";";
                importScript += "var btnsub = document.getElementById(\"submit\");btnsub.style.display = \"none\";";
            }
            else {
                importScript += "var next = document.getElementById(\"next\");next.style.display = \"none\";\r\n ";
            }
            importScript += @"var Base64String = ReportPage.Download('" + HttpUtility.JavaScriptStringEncode(templateTypeId) + "', '" +
                            OperatorType.TemplateType.ToString() + @"').value;
 ";

            importScript += @" var k = GBill.FD(""Open2Base64"", Base64String);
 ";
            importScript += "var rows=cellTOBillOne.GetRows(0)-1;\r\n var cols=cellTOBillOne.GetCols(0)-1;\r\n cellTOBillOne.SelectRange(1,1,rows,cols);\r\n cellTOBillOne.Clear(1);\r\n";

        }
        else {
            // Other operator types get only the statement hiding next.
            importScript = "var next = document.getElementById(\"next\");next.style.display = \"none\";";
        }

        clientScript = existClick + importScript;
    }

    /// <summary>
    /// Async version of CreateScript with awaited control calls and BillOneHelper set-up; the
    /// result is wrapped as async function ImportClientJs(){...}, so clientScript holds a
    /// declaration rather than statements that run where it is inserted.
    /// </summary>
    protected void CreateScript_New() {
        string importScript = string.Empty;
        string existClick = " if (cellTOBillOne == null)\r\n " +
            "{cellTOBillOne = await BillOneHelper.GetPackedBillOne(); \r\n GBill = objCell; \r\n}";

        if (CurrentOperatorType == OperatorType.ReportData)
        {
            if (opFlag.ToLower() != "multiimport")
            {
                importScript += "var btn1=document.getElementById(\"Button1\");btn1.style.display=\"none\";";
                importScript += "var upFileRow = document.getElementById(\"upFileRow\");upFileRow.style.display = \"none\";";
                importScript += "var btn2 = document.getElementById(\"Button2\");btn2.style.display = \"none\";";
                importScript += "var btnsub = document.getElementById(\"submit\");btnsub.style.display = \"none\";";
            }
            else
            {
                importScript += "var next = document.getElementById(\"next\");next.style.display = \"none\";\r\n ";
            }
            importScript += @"var Base64String = ReportPage.Download('" + HttpUtility.JavaScriptStringEncode(templateTypeId) + "', '" +
                            OperatorType.TemplateType.ToString() + @"').value;
 ";

            importScript += @" var k = (await GBill.FDMore(""Open2Base64"", Base64String)).value;
 ";
            importScript += "var rows=await cellTOBillOne.GetRows(0)-1;\r\n var cols=await cellTOBillOne.GetCols(0)-1;\r\n await cellTOBillOne.SelectRange(1,1,rows,cols);\r\n await cellTOBillOne.Clear(1);\r\n";

        }
        else
        {
            importScript = "var next = document.getElementById(\"next\");next.style.display = \"none\";";
        }

        clientScript = existClick + importScript;
        StringBuilder builder = new StringBuilder();

        builder.Append("async function ImportClientJs(){");
        builder.Append(clientScript);

        builder.Append("}; ");

        clientScript = builder.ToString();
    }

    /// <summary>
    /// Allocates a new report id from the report service on every call and returns it as text.
    /// </summary>
    [AjaxMethod]
    public string GetReportId() {
        if (_IReportInterface == null) {
            _IReportInterface = ServiceFactory.getService() as IReportInterface;
        }

        return _IReportInterface.GetReportId().ToString();
    }

    /// <summary>
    /// Returns reportName URL-encoded by the server utility.
    /// </summary>
    [AjaxMethod]
    public string UrlEnCode(string reportName) {
        return Server.UrlEncode(reportName);
    }

    /// <summary>
    /// Matches currentOperate case-insensitively: ReportData checks the stored report, TemplateType
    /// the stored template, and either counts as existing when its name is non-empty; any other
    /// value returns false.
    /// </summary>
    [AjaxMethod]
    public bool ExistReport(string reportId, string currentOperate) {
        if (_IReportInterface == null) {
            _IReportInterface = ServiceFactory.getService() as IReportInterface;
        }

        if (string.Compare(currentOperate, OperatorType.ReportData.ToString(), StringComparison.OrdinalIgnoreCase) == 0) {
            ReportBasicDTO temp = _IReportInterface.GetReportBasicByID(reportId);
            if (temp.ReportName.Length > 0) {
                return true;
            }
            else {
                return false;
            }
        }
        else if (string.Compare(currentOperate, OperatorType.TemplateType.ToString(), StringComparison.OrdinalIgnoreCase) == 0) {
            ReportTemplateBasicDTO temp = templateService.GetTemplateBasicByID(reportId);
            if (temp.Name.Length > 0) {
                return true;
            }
            else {
                return false;
            }
        }
        return false;
    }


    /// <summary>
    /// Builds resultJS for an XML upload when opFlag is importxml and the upload is non-empty;
    /// year, month and department come from POST fields. The XML, from a plain file or the first
    /// archive entry, is turned into per-cell script the same way as the .xml route of
    /// ImportReportData, and a function ImportReportData() is appended that uploads and saves under
    /// an existing report's id when one with the same keywords exists, otherwise under a new id.
    /// </summary>
    private void SetXml() {

        // 生成XML模式
        // 判断是否含有xml或zip文件
        string templeDir = string.Empty;
        StringBuilder builder = new StringBuilder();
        builder.Append(clientScript);


        string v_year = HttpGetter.GetString("year", HttpGetter.HttpMethod.POST);
        string v_month = HttpGetter.GetString("month", HttpGetter.HttpMethod.POST);
        string v_deptname = HttpGetter.GetString("deptname", HttpGetter.HttpMethod.POST);

        if (UploadTemplate != null && UploadTemplate.ContentLength > 0 && opFlag.ToLower() == "importxml") {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;


            bool ext = UploadTemplate.FileName.EndsWith(".zip");
            if (ext) {
                // Replace removes every .zip in the name, not only the ending: a.zip.b.zip gives
                // a.b.
                templeDir = UploadTemplate.FileName.Replace(".zip", string.Empty);
                ICSharpCode.SharpZipLib.Zip.ZipInputStream zi = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(
                UploadTemplate.InputStream);
                ICSharpCode.SharpZipLib.Zip.ZipEntry zie;
                bool hasXml = false;
                // Only the first archive entry is examined: the loop breaks after reading it, or
                // at once when it is not a file or not named .xml, so an archive whose first entry
                // is readme.txt gets FP0104.
                while ((zie = zi.GetNextEntry()) != null) {
                    if (!zie.IsFile) break;
                    if (!zie.Name.EndsWith(".xml", StringComparison.CurrentCultureIgnoreCase)) break;
                    using (
                        StreamReader sr = new StreamReader(zi, Encoding.GetEncoding("gb2312"))) {
                        hasXml = true;
                        xml = sr.ReadToEnd();
                    }
                    break;
                }

                if (!hasXml) {
                    builder.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0104\"),5);");
                    resultJS = builder.ToString();
                    return;
                }

            }
            else {//非zip
                templeDir = UploadTemplate.FileName.Replace(".xml", string.Empty);
                byte[] bt = new byte[UploadTemplate.ContentLength];
                UploadTemplate.InputStream.Read(bt, 0, UploadTemplate.ContentLength);
                // A plain upload is read whole and decoded as GB2312.
                xml = Encoding.GetEncoding("gb2312").GetString(bt);
            }


            //获取单元格替换所需的变量
            try {
                xml = xml.ToLower();
                doc.LoadXml(xml);
                XmlElement root = doc.DocumentElement;
                XmlNode totalNode = doc.SelectSingleNode("reportmodel/sheet/total");
                var totalRows = 0;
                var totalCols = 0;

                //获取总的行列数//获取总的行
                if (totalNode.Attributes["rows"] != null) {
                    if (Int32.TryParse(totalNode.Attributes["rows"].Value, out totalRows)) {
                        if (totalNode.Attributes["cols"] != null) {
                            Int32.TryParse(totalNode.Attributes["cols"].Value, out totalCols); //获取总的列
                            builder.Append(string.Concat("cellTOBillOne.SetRows(", (totalRows + 1), ",0);"));
                            builder.Append(string.Concat("cellTOBillOne.SetCols(", (totalCols + 1), ",0);"));
                        }
                    }
                }
                else {
                    // A missing rows attribute ends the method without setting resultJS.
                    return;
                }

                int row = -1, col = -1;
                string newValue = string.Empty;
                if (root.ChildNodes.Count > 0) {
                    foreach (XmlNode childNode in root.ChildNodes[0].ChildNodes) {
                        if (childNode.Name.ToLower() != "total")        //判断该子节点是否为Total
                        {
                            if (childNode.Attributes["row"] != null && childNode.Attributes["col"] != null) {
                                Int32.TryParse(childNode.Attributes["row"].Value, out row);
                                Int32.TryParse(childNode.Attributes["col"].Value, out col);
                            }
                            if (row > 0 && col > 0 && row > 0) {
                                newValue = childNode.InnerText.Trim();//报表数据
                                newValue = newValue.Replace("\r", string.Empty);//针对报表数据里带有回车换行的数据统一处理
                                newValue = newValue.Replace("\n", "");
                                newValue = HttpUtility.JavaScriptStringEncode(newValue);
                                newValue = newValue.Replace("#error", "");//替换非法值
                                newValue = newValue.Trim();
                                if (newValue.Length > 0) {
                                    decimal test;
                                    if (decimal.TryParse(newValue, out test)) {
                                        builder.AppendFormat(
                                            @"
                                                               _formulaText = cellTOBillOne.GetFormula({0}, {1}, 0);
                                                            if (_formulaText == """") {{
                                                                try{{cellTOBillOne.D({0},{1},0,""{2}"");}}
                                                                catch(e){{ cellTOBillOne.S({0},{1},0,""{2}"");}} 
                                                            }}
                                                            else {{
                                                               try{{cellTOBillOne.D({0},{1},0,""{2}"");}}
                                                                catch(e){{ cellTOBillOne.S({0},{1},0,""{2}"");}}
                                                            }}
                                                   ", col, row, newValue);
                                    }
                                    else {
                                        builder.AppendFormat(@"
                                                               _formulaText = cellTOBillOne.GetFormula({0}, {1}, 0);
                                                            if (_formulaText == """") {{
                                                                try{{cellTOBillOne.S({0},{1},0,""{2}"");}}
                                                                catch(e){{ cellTOBillOne.D({0},{1},0,""{2}"");}} 
                                                            }}
                                                            else {{
                                                               try{{cellTOBillOne.S({0},{1},0,""{2}"");}}
                                                                catch(e){{ cellTOBillOne.D({0},{1},0,""{2}"");}}
                                                            }}
                                                   ", col, row, newValue);
                                    }
                                }
                                else {
                                    builder.AppendFormat(@"
                                                               _formulaText = cellTOBillOne.GetFormula({0}, {1}, 0);
                                                            if (_formulaText == """") {{
                                                                cellTOBillOne.S({0},{1},0,""{2}"");
                                                            }}
                                                            else {{
                                                                try{{cellTOBillOne.D({0},{1},0,""0"");}}
                                                                catch(e){{  cellTOBillOne.S({0},{1},0,""{2}"");}}
                                                            }}
                                                   ", col, row, string.Empty);
                                }
                            }
                        }
                    }
                }
            }
            catch (XmlException) {
                builder.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
                resultJS = builder.ToString();
                return;
            }
            // HasSameReport returns the literal false when no report matches; any other value
            // means a report with these keywords exists, and GetSameReportId supplies its id so
            // the generated Upload and UpdateReportData calls work on that report.
            string v_reportId = GetReportId();
            if (HasSameReport(templateTypeId, v_year, v_month, v_deptname) != "false") //有同名报表
            {
                v_reportId = GetSameReportId(templateTypeId, v_year, v_month, v_deptname);
            }
            builder.Append("SetButton();").Append("\r\n");
            builder.Append("function ImportReportData()");
            builder.Append("{");
            builder.Append(@" var BillData=GBill.FD(""SaveBase64"", """");");
            builder.Append(" if (BillData == \"\") return; ");
            builder.Append(@" var k = ReportPage.Upload(BillData, ""ReportData"", '" + HttpUtility.JavaScriptStringEncode(templeDir) + "', '" +
                           HttpUtility.JavaScriptStringEncode(templateTypeId) + @"', '" + HttpUtility.JavaScriptStringEncode(v_reportId) + @"', '" + CurrentSubSys + @"', '" + UpdateId +
                           @"', """",""import"",'" + HttpUtility.JavaScriptStringEncode(v_year) + @"','" + HttpUtility.JavaScriptStringEncode(v_month) + "','" + HttpUtility.JavaScriptStringEncode(v_deptname) + @"').value; ");
            builder.Append("var flag=ReportPage.ExistReport(\"" + HttpUtility.JavaScriptStringEncode(v_reportId) + "\",\"ReportData\").value;");
            builder.Append("var CurSheet = cellTOBillOne.GetCurSheet();");
            builder.Append("var Rows = cellTOBillOne.GetRows(CurSheet) - 1;");
            builder.Append("var Cols = cellTOBillOne.GetCols(CurSheet) - 1;");
            builder.Append("var dataSource = StructReportDataModel();");
            builder.Append("flag = ReportPage.UpdateReportData(\"" + HttpUtility.JavaScriptStringEncode(v_reportId) + "\"" + ",dataSource, Cols , Rows , CurSheet,\"\",\"" + UpdateId + "\").value;");
            builder.Append("if(flag==true)");
            builder.Append("{");
            builder.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0125\"),5);");
            builder.Append(" window.returnValue=true;");
            builder.Append("}");
            builder.Append("else");
            builder.Append("{");
            builder.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
            builder.Append("}");
            builder.Append("}");
            resultJS = builder.ToString();

        }
    }

    /// <summary>
    /// Refreshes startPeriod from PageCommon; InitSystemInfo and GetPeriodList depend on it.
    /// </summary>
    private void GetAccountYear() {
        startPeriod = PageCommon.GetAccountYear();
    }

    /// <summary>
    /// 获取系统中使用的年月
    /// </summary>
    private void InitSystemInfo() {
        // Reads the enable year and period as text split at '.', raises them to the account year
        // when the enable year is not later, then loads years, periods, the preselected year and
        // period and the company name. The parts around the first dot go through Convert.ToInt32,
        // which throws on non-numeric text; a string without a dot leaves both values as they
        // were.
        UFTable tempTable = new UFTable();
        //获取启用年月
        string enableYearMonth = periodService.GetEnableYearAndPeriod();
        string[] array = enableYearMonth.Split('.');
        if (array.Length > 1) {
            enableYear = (Convert.ToInt32(array[0]));
            enableMonth = (Convert.ToInt32(array[1]));
        }
        //修改为会计年期
        if (enableYear <= startPeriod.CurrentYear) {
            // Enable year not after the account year: both values become the account's current
            // year and period.
            enableYear = startPeriod.CurrentYear;
            enableMonth = startPeriod.CurrentPeriod;
        }
        else {
            // Enable year later than the account year: the year is kept and only the period comes
            // from startPeriod.CurrentPeriod.
            enableMonth = startPeriod.CurrentPeriod;
        }
        //获取年
        tempTable = periodService.GetYears(); //年(DataTable)
        if (tempTable != null && tempTable.DataTable != null) {
            YearTable = tempTable.DataTable;

        }
        //获取月
        MonthDtoList = periodService.GetPeriodOnlyList(enableYear) as List<PeriodDTO>;
        //获取当前年月
        curMonth = periodService.GetPeriod(CurrentUser.LoginDate).ToString();
        curYear = CurrentUser.LoginDate.Year.ToString();
        //判断当前年月<启用年月，取启用年月
        if (Convert.ToInt32( curYear) < enableYear) {
            // The login year is before the enable year, so the enable year and period are
            // preselected instead of the login date's year and period.
            curYear = enableYear.ToString();
            curMonth = enableMonth.ToString();
        }
        else {
            curMonth = periodService.GetPeriod( CurrentUser.LoginDate ).ToString();
            curYear = CurrentUser.LoginDate.Year.ToString();
        }

        //获取单位名称
        companyName = GetCompanyName();
    }

    /// <summary>
    /// 获取单位
    /// </summary>
    private string GetCompanyName() {
        // Returns CompanyName from the first row of the modifiable account table, or an empty
        // string when the table is missing or empty; the table is cleared after reading.
        string returnValue = string.Empty;
        UFTable tempTable = _IAccount.GetModifyAccount();
        if (tempTable.DataTable != null && tempTable.DataTable.Rows.Count > 0) {
            returnValue = tempTable.DataTable.Rows[0]["CompanyName"].ToString();
            tempTable.Clear();
        }

        return returnValue;
    }

    /// <summary>
    /// Ajax source of period choices for a year. The effective enable year and period are worked
    /// out as in InitSystemInfo after GetAccountYear refreshes startPeriod. For that year only
    /// periods at or after the enable period are returned, so enable period 4 leaves periods 4
    /// onward; any other year returns all of its periods. The year test compares text, so year must
    /// match the integer's ToString exactly, and it must parse as an integer or Convert.ToInt32
    /// throws.
    /// </summary>
    [AjaxMethod]
    public IList<Item> GetPeriodList( string year ) {

        string enableYearMonth = periodService.GetEnableYearAndPeriod();
        string[] array = enableYearMonth.Split( '.' );
        int sys_e_year = -1, sys_e_month = -1;

        GetAccountYear();

        if ( array.Length > 1 ) {
            sys_e_year = Convert.ToInt32( array[0] );
            sys_e_month = Convert.ToInt32( array[1] );
        }
        if ( sys_e_year <= startPeriod.CurrentYear ) {
            sys_e_year = startPeriod.CurrentYear;
            sys_e_month = startPeriod.CurrentPeriod;
        }
        else {
            sys_e_month = startPeriod.CurrentPeriod;
        }
        IList<Item> list = new List<Item>();
        IList<PeriodDTO> _year = periodService.GetPeriodOnlyList( Convert.ToInt32( year ) );
        if ( year == sys_e_year.ToString() || sys_e_year == -1 ) {
            foreach ( PeriodDTO item in _year ) {
                if ( item.CurrentPeriod >= sys_e_month ) {
                    Item t = new Item();
                    t.Code = item.Code;
                    t.CurrentPeriod = item.CurrentPeriod;
                    list.Add( t );
                }
            }
            return list;
        }
        else {
            foreach ( PeriodDTO item in _year ) {
                Item t = new Item();
                t.Code = item.Code;
                t.CurrentPeriod = item.CurrentPeriod;
                list.Add( t );
            }
            return list;
        }
    }

    /// <summary>
    /// Builds KeyYear, KeyMonth and KeyDeptName BatchImport keywords, filling empty arguments from
    /// the login year, the period of the login date and the company name, and asks the report
    /// service whether a report from templateId already uses them. Returns the name
    /// FormReportCommon.CreateKeyReportName makes from those keywords when one does, otherwise the
    /// literal string false, which SetXml compares against.
    /// </summary>
    [AjaxMethod]
    public string HasSameReport( string templateId, string year, string month, string deptName ) {
        string returnValue = "false";
        if ( periodService == null ) {
            periodService = ServiceFactory.getService() as IPeriodService;
        }
        if ( reportService == null ) {
            reportService = ServiceFactory.getService() as IReportInterface;
        }
        year = year.Length > 0 ? year : CurrentUser.LoginDate.Year.ToString();
        month = month.Length > 0 ? month : periodService.GetPeriod( CurrentUser.LoginDate ).ToString();
        deptName = deptName.Length > 0 ? deptName : GetCompanyName();
        List<ReportKeyWordsDataDTO> v_keywordList = new List<ReportKeyWordsDataDTO>();
        ReportKeyWordsDataDTO keyDTO = new ReportKeyWordsDataDTO();
        keyDTO.KeyName = "KeyYear";
        keyDTO.KeyValue = year;
        keyDTO.KeyDataType = ReportKeyWordsDataTypeDTO.BatchImport;
        v_keywordList.Add( keyDTO );
        keyDTO = new ReportKeyWordsDataDTO();
        keyDTO.KeyName = "KeyMonth";
        keyDTO.KeyValue = month;
        keyDTO.KeyDataType = ReportKeyWordsDataTypeDTO.BatchImport;
        v_keywordList.Add( keyDTO );
        keyDTO = new ReportKeyWordsDataDTO();
        keyDTO.KeyName = "KeyDeptName";
        keyDTO.KeyValue = deptName;
        keyDTO.KeyDataType = ReportKeyWordsDataTypeDTO.BatchImport;
        v_keywordList.Add( keyDTO );
        if ( reportService.HasSameReport( templateId, v_keywordList ) ) {
            returnValue = FormReportCommon.CreateKeyReportName( v_keywordList );
        }
        return returnValue;
    }
    /// <summary>
    /// Finds the id of the report for templateId whose keywords match year, month and department;
    /// unlike HasSameReport, empty arguments are used as they are. After SetKeyList, the first
    /// KeyProof entry, matched case-insensitively, is dropped; when none exists, removing the fresh
    /// DTO changes nothing. Keywords go into a dictionary by name, whose Add throws on a repeated
    /// name. Returns the first match's ReportID, or an empty string.
    /// </summary>
    [AjaxMethod]
    public string GetSameReportId( string templateId, string year, string month, string deptName ) {
        if ( periodService == null ) {
            periodService = ServiceFactory.getService() as IPeriodService;
        }

        List<ReportKeyWordsDataDTO> v_keywordList = new List<ReportKeyWordsDataDTO>();
        ReportKeyWordsDataDTO keyDTO = new ReportKeyWordsDataDTO();
        keyDTO.KeyName = "KeyYear";
        keyDTO.KeyValue = year;
        keyDTO.KeyDataType = ReportKeyWordsDataTypeDTO.BatchImport;
        v_keywordList.Add( keyDTO );
        keyDTO = new ReportKeyWordsDataDTO();
        keyDTO.KeyName = "KeyMonth";
        keyDTO.KeyValue = month;
        keyDTO.KeyDataType = ReportKeyWordsDataTypeDTO.BatchImport;
        v_keywordList.Add( keyDTO );
        keyDTO = new ReportKeyWordsDataDTO();
        keyDTO.KeyName = "KeyDeptName";
        keyDTO.KeyValue = deptName;
        keyDTO.KeyDataType = ReportKeyWordsDataTypeDTO.BatchImport;
        v_keywordList.Add( keyDTO );
        SetKeyList( v_keywordList, templateId );
        ReportKeyWordsDataDTO proofKeyDTO = new ReportKeyWordsDataDTO();
        foreach ( ReportKeyWordsDataDTO item in v_keywordList ) {
            if ( string.Compare( item.KeyName , "KeyProof", StringComparison.OrdinalIgnoreCase) == 0) {
                proofKeyDTO = item;
                break;
            }

        }
        v_keywordList.Remove( proofKeyDTO );
        string returnValue = string.Empty;
        Dictionary<string, ReportKeyWordsDataDTO> dicKeyWords = new Dictionary<string, ReportKeyWordsDataDTO>();
        foreach ( ReportKeyWordsDataDTO item in v_keywordList ) {
            dicKeyWords.Add( item.KeyName, item );
        }
        ReportTemplateBasicDTO enableSubSys = templateService.GetTemplateBasicByID( templateId );
        // The template's subsystem is applied with SetSubSys before the query, which then filters
        // by CurrentSubSys.
        SetSubSys( enableSubSys.SubSysId );
        // templateId is quoted for the where text by doubling single quotes: a'b becomes
        // TemplateId='a''b', and null becomes TemplateId=''.
        string templateWhere = "TemplateId='" + (templateId ?? string.Empty).Replace( "'", "''" ) + "'";
        string keyQuery = _IReportInterface.CreateKeyQuery( dicKeyWords );
        List<ReportBasicDTO> reportBasicDTOList = _IReportInterface.GetReportBasicByWhere( templateWhere, keyQuery, CurrentSubSys );
        if ( reportBasicDTOList.Count > 0 ) {
            returnValue = reportBasicDTOList[0].ReportID;
        }
        return returnValue;
    }

    /// <summary>
    /// Saves the template structure through FormReportCommon.UpdateAll and, when that succeeds and
    /// tpVersion sorts before 12.300.000.0000 in a case-insensitive culture string comparison,
    /// upgrades the template's formulas. An empty tpVersion, as sent after a .cll import, sorts
    /// first and so triggers the upgrade; 12.200.000.0000 does too, while 12.300.000.0000 itself
    /// does not.
    /// </summary>
    [AjaxMethod]
    public bool UpdateAll( string templateId, object result, int Cols, int Rows, int CurSheet, string theUpdateId,string tpVersion ) {
        bool returnValue = false;
        returnValue = new FormReportCommon().UpdateAll( templateId, result, Cols, Rows, CurSheet, theUpdateId );

        //调用后台专用函数转换模板内函数
        if (returnValue && string.Compare( tpVersion, "12.300.000.0000", true ) < 0 ) {
            ITemplateInterface templateService = ServiceFactory.getService() as ITemplateInterface;
            returnValue = templateService.UpgradeTemplateFormula(templateId);
        }
        return returnValue;
    }

    /// <summary>
    /// Second half of a report save. It reads the four DTOs that Upload or a .cll import staged in
    /// session and returns false, leaving the session as it is, when any is missing. Existence is
    /// judged by the staged DTO's ReportID: a report not yet stored is created with the staged
    /// ReportFlag, otherwise it is updated, and only then are the client's cells saved through
    /// FormReportCommon.UpdateReportData under the reportId argument.
    /// </summary>
    [AjaxMethod]
    public bool UpdateReportData( string reportId, object dataSource, int cols, int rows, int curSheet, string sheetName, string updateId ) {
        var session = TUFOSessionManager.GetSession( Ufida.T.EAP.DataStruct.Context.TPContext.Current.Session );
        ReportBasicDTO reportBasicDTO = session["_saveTUFOData_d_ReportBasicDTO"] as ReportBasicDTO;
        ReportFormatDTO format = session["_saveTUFOData_d_ReportFormatDTO"] as ReportFormatDTO;
        List<ReportDataDTO> listReportData = session["_saveTUFOData_d_dataList"] as List<ReportDataDTO>;
        List<ReportKeyWordsDataDTO> listKeyWordsData = session["_saveTUFOData_d_keyWordsDataList"] as List<ReportKeyWordsDataDTO>;
        if ( reportBasicDTO == null ||
            format == null || listReportData == null ||
            listKeyWordsData == null ) {
            return false;
        }

        IReportInterface _IReportInterface = ServiceFactory.getService() as IReportInterface;

        bool flag = false;
        ReportBasicDTO oldBasicDTO = null;
        if ( reportBasicDTO != null && !string.IsNullOrEmpty( reportBasicDTO.ReportID ) ) {
            oldBasicDTO = _IReportInterface.GetReportBasicByID( reportBasicDTO.ReportID );
        }
        if ( ( oldBasicDTO == null || string.IsNullOrEmpty( oldBasicDTO.ReportID ) ) ) {
            flag = _IReportInterface.CreateReport( reportBasicDTO, format, listReportData, listKeyWordsData, reportBasicDTO.ReportFlag );
        }
        else {
            flag = _IReportInterface.UpdateReport( reportBasicDTO, format, listReportData, listKeyWordsData );
        }

        if (flag) {
            flag = new FormReportCommon().UpdateReportData(reportId, dataSource, cols, rows, curSheet, sheetName, updateId);
        }

        // The five staged keys are removed whatever the outcome, so a repeat call without a new
        // Upload returns false; the _ForCllFile key is left for Download to remove.
        session.Remove( "_saveTUFOData_d_ReportBasicDTO" );
        session.Remove( "_saveTUFOData_d_ReportFormatDTO" );
        session.Remove( "_saveTUFOData_d_dataList" );
        session.Remove( "_saveTUFOData_d_keyWordsDataList" );
        session.Remove( "_saveTUFOData_d_ReportFlag" );
        return flag;
    }

    /// <summary>
    /// First half of a report or template save. BillData is decoded from Base64; rows, cols,
    /// curSheet and updateId come from HttpGetter, not from the arguments. OperatorType here is the
    /// string parameter, which hides the enum of the same name. For reportdata the keywords staged
    /// under Tufo_BatchImport_KeyWordList are used, action modify selects UpdateReport and any
    /// other action CreateReport; reporttemplate goes to ProcessTemplate with sessionId as its
    /// update id. Returns true whenever it does not throw.
    /// </summary>
    [AjaxMethod]
    public bool Upload(string BillData,string OperatorType,string reportName,string templateId,string reportId,string currentSubSysId,string sessionId,string action,string ImportFlag, string year, string month, string deptname) {
       ServiceFactory.getService();
        IReportInterface _IReportInterface   = ServiceFactory.getService() as IReportInterface;
        Byte[] bt = Convert.FromBase64String(BillData);
        importFlag = ImportFlag;
        Rows = HttpGetter.GetInt("rows");
        Cols = HttpGetter.GetInt("cols");
        curSheet = HttpGetter.GetInt("curSheet");
        string updateID = HttpGetter.GetString("updateId");
        if (OperatorType.ToLower() == "reportdata") {
            string editAction = HttpGetter.GetString("action");
            List<ReportKeyWordsDataDTO> keyWordList = new List<ReportKeyWordsDataDTO>();
            // The keywords kept by the .xml import are reused; without them the list starts empty,
            // and CreateReport later adds KeyYear and KeyMonth.
            if (TUFOSessionManager.GetSession(Ufida.T.EAP.DataStruct.Context.TPContext.Current.Session)["Tufo_BatchImport_KeyWordList"] != null) {
                keyWordList = TUFOSessionManager.GetSession(Ufida.T.EAP.DataStruct.Context.TPContext.Current.Session)["Tufo_BatchImport_KeyWordList"] as List<ReportKeyWordsDataDTO>;
            }
            SetKeyList(keyWordList, reportId);
              foreach (ReportKeyWordsDataDTO kw in keyWordList) {
                // Non-empty year, month and department arguments replace the matching keyword
                // values, names compared case-insensitively; empty arguments keep the staged
                // values.
                if (string.Compare(kw.KeyName, "keyyear", StringComparison.OrdinalIgnoreCase) == 0 && year.Length > 0) {
                    kw.KeyValue = year;
                }
                if (string.Compare(kw.KeyName, "keymonth", StringComparison.OrdinalIgnoreCase) == 0 && month.Length > 0) {
                    kw.KeyValue = month;
                }
                if (string.Compare(kw.KeyName, "KeyDeptName", StringComparison.OrdinalIgnoreCase) == 0 && deptname.Length > 0) {
                    kw.KeyValue = deptname;
                }
            }
            // For modify, the templateId argument is replaced by the template of the stored
            // report.
            if (string.Compare(action, "modify", StringComparison.OrdinalIgnoreCase) == 0) {
                //这里重新赋值获取到TemplateId，因为使用修改的按钮进入获取不到
                ReportBasicDTO reportBasicDTO =_IReportInterface.GetReportBasicByID(reportId);
                templateId = reportBasicDTO.TemplateId;
            }
            if (updateID.Length < 1) updateID = reportId;//解决比对处理异常
            if (string.Compare(action, "modify", StringComparison.OrdinalIgnoreCase) == 0) {
                UpdateReport(reportId, updateID, bt, keyWordList);
            }
            else {
                CreateReport(reportId, templateId, reportName, updateID, keyWordList, bt);
            }
        }
        else if (OperatorType.ToLower() == "reporttemplate") {
            ProcessTemplate(templateId, sessionId, bt);
        }
        return true;
    }

    private void ProcessTemplate(string templateId, string updateID, byte[] bt)
    {
        // Prepares a template update from uploaded bytes: reloads the basic record and stamps
        // updater and date, builds one formula and one model record per sheet with Rows and Cols
        // taken from Upload, and stores basic, format, formulas and models in the raw session. The
        // same bytes go into TemplateData and TemplateBilloneData. An operation log entry is
        // written last.
        ServiceFactory.getService();
        IOperationLogService service = ServiceFactory.getService() as IOperationLogService;
        string reportTemplateID = templateId;
        ReportTemplateFormulasDTO templateFormulasDTO = new ReportTemplateFormulasDTO();
        List<ReportTemplateFormulasDTO> listTemplateFormulasDTO = new List<ReportTemplateFormulasDTO>();
        ReportTemplateModelDTO templateModelDTO = new ReportTemplateModelDTO();
        List<ReportTemplateModelDTO> listTemplateModelDTO = new List<ReportTemplateModelDTO>();
        ITemplateInterface _ITemplateInterfaceImpl = ServiceFactory.getService() as ITemplateInterface;
        new FormReportCommon();
        ReportTemplateBasicDTO basicDTO = _ITemplateInterfaceImpl.GetTemplateBasicByID(reportTemplateID);
        basicDTO.UpdateID = updateID;
        basicDTO.UpdateDate = CurrentUser.LoginDate;
        basicDTO.Updater = CurrentUser.PersonName;
        string templateStyleStr = string.Empty;
        string formulaStr = string.Empty;
        // curSheet doubles as the loop counter, overwriting the value Upload read.
        for (curSheet = 0; curSheet < totalSheet; curSheet++) {
            formulaStr = string.Empty;
            templateFormulasDTO = new ReportTemplateFormulasDTO();
            templateFormulasDTO.FormulaText = formulaStr;
            templateFormulasDTO.TemplateID = reportTemplateID;
            templateFormulasDTO.Sheet = curSheet;
            templateFormulasDTO.UpdateID = updateID;
            templateFormulasDTO.SheetName = string.Empty;
            listTemplateFormulasDTO.Add(templateFormulasDTO);

            templateStyleStr = string.Empty;
            templateModelDTO = new ReportTemplateModelDTO();
            templateModelDTO.Rows = Rows;
            templateModelDTO.Cols = Cols;
            templateModelDTO.Sheet = curSheet;
            templateModelDTO.TemplateStyle = templateStyleStr;
            templateModelDTO.TemplateID = reportTemplateID;
            templateModelDTO.UpdateID = updateID;
            templateModelDTO.SheetName = string.Empty;
            listTemplateModelDTO.Add(templateModelDTO);
        }
        ReportTemplateFormatDTO templateFormatDTO = new ReportTemplateFormatDTO();
        templateFormatDTO.TemplateID = reportTemplateID;
        templateFormatDTO.TemplateData = bt;
        templateFormatDTO.TemplateBilloneData = bt;
        templateFormatDTO.UpdateID = updateID;
        // These keys lack the _d_ part, so UpdateReportData neither reads nor removes them.
        Ufida.T.EAP.DataStruct.Context.TPContext.Current.Session["_saveTUFOData_basicDTO"] = basicDTO;
        Ufida.T.EAP.DataStruct.Context.TPContext.Current.Session["_saveTUFOData_ReportTemplateFormatDTO"] = templateFormatDTO;
        Ufida.T.EAP.DataStruct.Context.TPContext.Current.Session["_saveTUFOData_formulaList"] = listTemplateFormulasDTO;
        Ufida.T.EAP.DataStruct.Context.TPContext.Current.Session["_saveTUFOData_modelList"] = listTemplateModelDTO;
        service.AddLog(BringType.NoneError, "FIR01", "Edit", "修改T-UFO模板" + basicDTO.Code, Status.Normal, basicDTO.MenuCode, "修改T-UFO模板" + basicDTO.Name);
    }

    /// <summary>
    /// Stages a new report for UpdateReportData under the _saveTUFOData_d_ keys. The report name
    /// falls back to the template name when importFlag or reportName is empty; importFlag import
    /// gives BatchReport, anything else NormalReport. One data record per sheet carries Rows and
    /// Cols from Upload. Exceptions are rethrown unchanged.
    /// </summary>
    private void CreateReport( string reportId, string templateId, string reportName, string updateID, List<ReportKeyWordsDataDTO> keyWordsDataList, byte[] bt ) {
         List<ReportKeyWordsDataDTO> listKeyWordsData = keyWordsDataList;
        ITemplateInterface _ITemplateInterfaceImpl = ServiceFactory.getService() as ITemplateInterface;
        ReportTemplateBasicDTO basicDTO = _ITemplateInterfaceImpl.GetTemplateBasicByID( templateId );
        //增加模板名称IsNullOrEmpty判断，不管传进来的值是多少只要为空，默认把报表名称帮忙给他带上
        if (importFlag.Length < 1 || reportName.Length < 1) {
            reportName = basicDTO.Name;
        }
        ServiceFactory.getService();
        //建立数据传输对象
        try {
            ReportBasicDTO reportBasicDTO = new ReportBasicDTO();
            reportBasicDTO.ReportID = reportId;
            if(importFlag.Length>0 && importFlag.ToLower()== "import") {
                reportBasicDTO.ReportFlag = ReportFlagDTO.BatchReport;// 为满足即时刷新修改
            }else {
                reportBasicDTO.ReportFlag = ReportFlagDTO.NormalReport;// 为满足即时刷新修改
            }
            reportBasicDTO.TemplateId = templateId;
            reportBasicDTO.TypeID = string.Empty;
            reportBasicDTO.UpdateDate = DateTime.MaxValue;
            reportBasicDTO.Updater =string.Empty;
            reportBasicDTO.CreateDate = CurrentUser.LoginDate;
            reportBasicDTO.Createor = CurrentUser.PersonName;
            reportBasicDTO.ReportName = reportName;
            reportBasicDTO.UpdateID = updateID;
            reportBasicDTO.ReportCode = basicDTO.Code;
            reportBasicDTO.SubSysId = basicDTO.SubSysId;

            List<ReportDataDTO> reportDataList = new List<ReportDataDTO>();
            for (int i = 0; i < totalSheet; i++) {
                string strValue =string.Empty;
                ReportDataDTO reportDataDTO = new ReportDataDTO();
                reportDataDTO.ReportID = reportId;
                reportDataDTO.TemplateChanged = TemplateChangeFlagDTO.DataChange;
                reportDataDTO.TemplateId = templateId;
                reportDataDTO.ReportData = strValue;
                reportDataDTO.UpdateID = updateID;
                reportDataDTO.Cols = Cols;
                reportDataDTO.Rows = Rows;
                reportDataDTO.Sheet = i;
                reportDataDTO.SheetName = string.Empty;
                reportDataList.Add(reportDataDTO);
            }

            ReportFormatDTO formatDto = new ReportFormatDTO();
            formatDto.ReportID = reportId;
            formatDto.FormatData = bt;
            formatDto.UpdateID = updateID;
            // With no keywords, KeyYear from the login year and KeyMonth from the period of the
            // login date are added; SetKeyList then receives the whole list, and every entry is
            // rebound to reportId as BatchImport.
            if (listKeyWordsData.Count < 1) {
                ReportKeyWordsDataDTO dataKeyYear = new ReportKeyWordsDataDTO();
                dataKeyYear.ID = reportId;
                dataKeyYear.KeyDataType = ReportKeyWordsDataTypeDTO.BatchImport;
                dataKeyYear.KeyName = "KeyYear";
                dataKeyYear.KeyValue = CurrentUser.LoginDate.Year.ToString();
                listKeyWordsData.Add(dataKeyYear);
                ReportKeyWordsDataDTO  dataKeyMonth = new ReportKeyWordsDataDTO();
                dataKeyMonth.ID = reportId;
                dataKeyMonth.KeyDataType = ReportKeyWordsDataTypeDTO.BatchImport;
                dataKeyMonth.KeyName = "KeyMonth";
                dataKeyMonth.KeyValue = periodService.GetPeriod(CurrentUser.LoginDate).ToString();
                listKeyWordsData.Add(dataKeyMonth);
            }
            SetKeyList(listKeyWordsData, reportId);
            foreach (ReportKeyWordsDataDTO keyWord in listKeyWordsData) {
                keyWord.ID = reportId;
                keyWord.KeyDataType = ReportKeyWordsDataTypeDTO.BatchImport;
            }
            TUFOSession session = TUFOSessionManager.GetSession(Ufida.T.EAP.DataStruct.Context.TPContext.Current.Session);
            session["_saveTUFOData_d_ReportBasicDTO"] = reportBasicDTO;
            session["_saveTUFOData_d_ReportFormatDTO"] = formatDto;
            session["_saveTUFOData_d_dataList"] = reportDataList;
            session["_saveTUFOData_d_keyWordsDataList"] = listKeyWordsData;
            session["_saveTUFOData_d_ReportFlag"] = reportBasicDTO.ReportFlag;
        }
        catch (Exception) {
            throw;
        }

    }

    /// <summary>
    /// Stages an update of an existing report under the same session keys that UpdateReportData
    /// reads. The stored basic record is stamped with updater and date, one data record per sheet
    /// is built, and a null keyword list becomes an empty one before SetKeyList. Exceptions are
    /// rethrown unchanged.
    /// </summary>
    private void UpdateReport( string reportId, string updateID, byte[] bt, List<ReportKeyWordsDataDTO> keyWordsDataList ) {
        try {
            IReportInterface _IReportInterface = ServiceFactory.getService() as IReportInterface;
            ReportBasicDTO reportBasicDTO = _IReportInterface.GetReportBasicByID(reportId);
            reportBasicDTO.UpdateID = updateID;
            reportBasicDTO.UpdateDate = CurrentUser.LoginDate;
            reportBasicDTO.Updater = CurrentUser.PersonName;
            string strValue = string.Empty;
            ReportDataDTO reportDataDTO = new ReportDataDTO();
            List<ReportDataDTO> listReportData = new List<ReportDataDTO>();
            for (int i = 0; i < totalSheet; i++) {
                reportDataDTO = new ReportDataDTO();
                reportDataDTO.Cols = Rows;
                reportDataDTO.Rows = Cols;
                strValue = string.Empty;
                reportDataDTO.ReportData = strValue;
                reportDataDTO.ReportID = reportId;
                reportDataDTO.Sheet = i;
                reportDataDTO.SheetName = string.Empty;
                reportDataDTO.TemplateId = reportBasicDTO.TemplateId;
                reportDataDTO.TemplateChanged = TemplateChangeFlagDTO.DataChange;
                reportDataDTO.UpdateID = updateID;
                listReportData.Add(reportDataDTO);
            }

            // An existing stored format is reused with its bytes replaced; without one, a new
            // format bound to the report's id is created.
            ReportFormatDTO reportFormatDTO = _IReportInterface.GetReportFormatByID(reportId);
            if (reportFormatDTO == null) {
                reportFormatDTO = new ReportFormatDTO();
                reportFormatDTO.FormatData = bt;
                reportFormatDTO.ReportID = reportBasicDTO.ReportID;
            }
            else {
                reportFormatDTO.FormatData = bt;
            }
            reportFormatDTO.UpdateID = updateID;
            if (keyWordsDataList == null) keyWordsDataList = new List<ReportKeyWordsDataDTO>();
            SetKeyList(keyWordsDataList, reportId);
            foreach (ReportKeyWordsDataDTO keyWord in keyWordsDataList) {
                // For a CancelReport, KeyDeptName receives the FPTool0063 resource text and the
                // loop stops there, so that keyword and any after it keep their earlier ID and
                // type.
                if (reportBasicDTO.ReportFlag == ReportFlagDTO.CancelReport && string.Compare(keyWord.KeyName.ToLower(), "KeyDeptName", StringComparison.OrdinalIgnoreCase) == 0) {
                    keyWord.KeyValue = GetResourceName("FPTool0063");
                    break;
                }
                keyWord.ID = reportId;
                keyWord.KeyDataType = ReportKeyWordsDataTypeDTO.BatchImport;
            }
            TUFOSession session = TUFOSessionManager.GetSession(Ufida.T.EAP.DataStruct.Context.TPContext.Current.Session);
            session["_saveTUFOData_d_ReportBasicDTO"] = reportBasicDTO;
            session["_saveTUFOData_d_ReportFormatDTO"] = reportFormatDTO;
            session["_saveTUFOData_d_dataList"] = listReportData;
            session["_saveTUFOData_d_keyWordsDataList"] = keyWordsDataList;
            session["_saveTUFOData_d_ReportFlag"] = reportBasicDTO.ReportFlag;
        }
        catch (Exception) {
            throw;
        }

    }


    /// <summary>
    /// Returns stored bytes as Base64 for the client control. ReportData reads the report's format;
    /// other operator types read the template format, preferring TemplateBilloneData unless it is
    /// null or exactly one byte. An empty ID, a missing record or any exception returns the
    /// one-byte default array, which encodes as AA==.
    /// </summary>
    [AjaxMethod]
    public string Download( string ID,string OperatorType ) {
        Byte[] bt = new Byte[1];
        if ( string.Compare( OperatorType, "ReportData" ,StringComparison.OrdinalIgnoreCase) == 0) {
            if(ID.Length> 0)
            {
                try {
                    //历史接口获取的数据来源于数据表T_Report_Format
                    IReportInterface _IReportInterface = ServiceFactory.getService() as IReportInterface;
                    // A stored format wins; the _ForCllFile session entry is consulted only when
                    // none exists for ID, is used only when its ReportID matches ID
                    // case-insensitively, and is removed whether or not it matched.
                    ReportFormatDTO reportData = _IReportInterface.GetReportFormatByID(ID);
                    TUFOSession session = TUFOSessionManager.GetSession(Ufida.T.EAP.DataStruct.Context.TPContext.Current.Session);
                    //在报表新增保存时候，先与服务端交互获取到相应CLL信息，然后在交互满足Grid需求的Xml数据，
                    //为此引入一个专用的Key(_saveTUFOData_d_ReportFormatDTO_ForCllFile)辅助获取，用后即移除
                    if (reportData == null && session["_saveTUFOData_d_ReportFormatDTO_ForCllFile"] != null) {
                        reportData = session["_saveTUFOData_d_ReportFormatDTO_ForCllFile"] as ReportFormatDTO;
                        if (reportData != null && string.Equals(reportData.ReportID ,ID, StringComparison.CurrentCultureIgnoreCase)==false) {
                            reportData = null;
                        }
                        session.Remove("_saveTUFOData_d_ReportFormatDTO_ForCllFile");
                    }
                    if(reportData!=null)
                    {
                        bt = reportData.FormatData;
                    }
                }
                catch (Exception) {
                }
            }

        }
        else {//打开cll文件
            if(ID.Length > 0)
            {
                try {
                    //打开CLL文件
                    ITemplateInterface _ITemplateInterface = ServiceFactory.getService() as ITemplateInterface;
                    ReportTemplateFormatDTO reportData = _ITemplateInterface.GetTemplateFormatByID(ID);
                    if (reportData != null) {
                        // A TemplateBilloneData of exactly one byte counts as absent, the same
                        // length this method returns when it finds nothing.
                        if (reportData.TemplateBilloneData != null && reportData.TemplateBilloneData.Length != 1) //添加新数据库对报表进行支持的服务
                                {
                            bt = reportData.TemplateBilloneData;
                        }
                        else {
                            bt = reportData.TemplateData;
                        }
                    }
                }
                catch (Exception) {
                }
            }

        }
        return Convert.ToBase64String(bt);
    }


}
