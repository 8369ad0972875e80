/*
 * Imports one uploaded file on a web page, either as a new report template or as report data, and
 * emits the client script that loads the stored bytes into a cell control and saves them back.
 * Page loading and the upload button each take one of two parallel paths, chosen by the same
 * print-helper browser check: the older path emits synchronous script, and the newer one emits
 * async functions that a loader awaits. Page_Load fills the protected script and period fields,
 * and Button1_Click runs the import. The emitted script then calls the [AjaxMethod] members
 * through AjaxPro. A report save spans two requests: server code parks DTOs under session keys,
 * and UpdateReportData later persists them and removes the keys.
 */
using Ufida.T.TUFO.FormReport.UIP;
using System.Data;
using System;
using System.Web;
using System.Web.Profile;
using System.Web.SessionState;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.IO;
using System.Text;
using Ufida.T.SM.PeriodSetting.DTO;
using Ufida.T.TUFO.FormReport.DTO;
using Ufida.T.SM.PeriodSetting.Interface;
using Ufida.T.TUFO.FormReport.Interface;
using Ufida.T.SM.CommonInterface;
using Ufida.T.EAP.CommonInterface.SystemManagement;
using Ufida.T.SM.FunctionEnableSetting.Interface;
using Ufida.T.SM.DBServerOperator.Util;
using ICSharpCode.SharpZipLib.Zip;
using Ufida.T.SM.FunctionEnableSetting;
using Ufida.T.EAP.VCache;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.CommonDTO;
using Ufida.T.SM.AccountOption.Interface;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.UIP.Base.Service;
using Ufida.T.UIP.Base;
using Ufida.T.EAP.ZalleLix.UI;
using Ufida.T.TUFO.DataModel.BillOne;
using Ufida.T.EAP.AopBase;
using AjaxPro;
using Ufida.T.EAP.Print.Utils;
using Ufida.T.UIP.Base.ExceptionHandler;
using Ufida.T.EAP.Utils;
using Ufida.T.EAP.Utils.Security;
using FileHelper = Ufida.T.EAP.Utils.FileHelper;
using PeriodDTO = Ufida.T.SM.PeriodSetting.DTO.PeriodDTO;
using Ufida.T.EAP.Data;

/// <summary>
/// AjaxPro exposes the page's [AjaxMethod] members to client script under the name ReportPage,
/// which is why the generated scripts call ReportPage.Download, ReportPage.UpdateAll and the
/// others; session state is required because imports are handed between requests through session
/// keys.
/// </summary>
[AjaxNamespace("ReportPage")]
public class FormReport_ImportSingleDataFile : FormReportControlerBase , IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.WebControls.Label Label1;
    protected System.Web.UI.WebControls.FileUpload UploadTemplate;
    protected System.Web.UI.WebControls.Button Button1;
    protected System.Web.UI.WebControls.Panel Panel1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    /// <summary>
    /// Sheet index: Upload sets it from the curSheet request value, and ProcessTemplate then reuses
    /// the field as its loop counter starting from 0.
    /// </summary>
    private int curSheet;

    /// <summary>
    /// Template id read from the TypeId request value in InitForm; template import stores it as the
    /// new template's TypeID, while data import treats it as the id of the template the report
    /// belongs to.
    /// </summary>
    protected string templateTypeId = string.Empty;
    protected string pageTitle = string.Empty;
    protected string opFlag = string.Empty;
    protected string cellName = PageCommon.GetCellName();
    /// <summary>
    /// Nothing in this class reassigns it, so the generated UpdateReportData calls pass the literal
    /// update id "0".
    /// </summary>
    protected string UpdateId = "0";
    protected string IsShowCll = string.Empty;
    /// <summary>
    /// These hold either an empty string or an inline style attribute that hides the XML or Excel
    /// section; InitForm sets them from opFlag.
    /// </summary>
    protected string IsShowExcel = string.Empty;
    protected string IsShowXml = string.Empty;
    protected string companyName = string.Empty;
    /// <summary>
    /// Period lookups for the page, filled by InitSystemInfo; YearTable keeps this empty initial
    /// table when the service returns no data table.
    /// </summary>
    protected DataTable YearTable = new DataTable();
    protected DataTable MonthTable = new DataTable();
    protected List<PeriodDTO> MonthDtoList = new List<PeriodDTO>();
    /// <summary>
    /// CSS display value for the period section: InitForm hides it for template import and shows it
    /// for data import.
    /// </summary>
    protected string showPeriod = "display:none";
    /// <summary>
    /// -1 marks a value not yet known; InitSystemInfo replaces both with the enabled year and
    /// period.
    /// </summary>
    protected int enableYear = -1;
    protected int enableMonth = -1;
    protected string infoId = string.Empty;
    /// <summary>
    /// Set to a new GUID for each zipped XML import; it names the memory-cache entry holding that
    /// archive's keyword list and is passed to ReportPage.Upload as sessionId, which reads the
    /// entry and removes it.
    /// </summary>
    protected string importID = string.Empty;
    /// <summary>
    /// Text of the uploaded XML data file, either decoded from the upload or taken from the
    /// unzipped archive, and lower-cased before parsing.
    /// </summary>
    protected string xml = string.Empty;
    /// <summary>
    /// Setup script built by CreateScript or CreateScript_New on each load.
    /// </summary>
    protected string clientScript = string.Empty;
    /// <summary>
    /// Cell-filling and save script built by SetXml or SetXml_New; it stays empty when no XML
    /// upload is processed.
    /// </summary>
    protected string resultJS = string.Empty;
    /// <summary>
    /// Import result script written by the template and data import methods during Button1_Click;
    /// InitForm clears it first on every load.
    /// </summary>
    protected string importScript = string.Empty;
    /// <summary>
    /// Default period and year for the page, taken from the login date or raised to the enabled
    /// period by InitSystemInfo.
    /// </summary>
    protected string curMonth = string.Empty;
    protected string curYear = string.Empty;

    /// <summary>
    /// Each service field is resolved per page instance through ServiceFactory.getService with an
    /// as cast, so it is null when the returned object does not implement that interface; several
    /// methods resolve a service again when the field is null.
    /// </summary>
    IReportInterface _IReportInterface = ServiceFactory.getService() as IReportInterface;
    ITemplateInterface templateService = ServiceFactory.getService() as ITemplateInterface;
    protected IPeriodService periodService = ServiceFactory.getService() as IPeriodService;
    IKeyWords keyWordsService = ServiceFactory.getService() as IKeyWords;
    Ufida.T.EAP.CommonInterface.SystemManagement.IAccount _IAccount = ServiceFactory.getService() as Ufida.T.EAP.CommonInterface.SystemManagement.IAccount;
    IReportInterface reportService = ServiceFactory.getService() as IReportInterface;
    protected IFunctionEnable functionEnableService = ServiceFactory.getService() as IFunctionEnable;
    protected IAccountOptionService accountOptionService = ServiceFactory.getService() as IAccountOptionService;
    /// <summary>
    /// Replaced by GetAccountYear with the account's current year and period; InitSystemInfo and
    /// GetPeriodList compare the enabled year against it.
    /// </summary>
    protected PeriodDTO startPeriod = new PeriodDTO();
    /// <summary>
    /// Set by InitRelyJs according to the browser check.
    /// </summary>
    protected string importJsPath = string.Empty;
    protected string pageCommonJsPath = string.Empty;
    protected string windowbaseJsPath = string.Empty;
    /// <summary>
    /// These four stay empty on the old path; InitRelyJs fills them for the new one.
    /// </summary>
    protected string billOneJsPath = string.Empty;
    protected string billOneHelperJsPath = string.Empty;
    protected string onBillOneLoadOk = string.Empty;
    protected string onload = string.Empty;
    /// <summary>
    /// Copied from Upload's ImportFlag argument; CreateReport uses it to pick the report flag and
    /// to decide whether the passed report name is kept.
    /// </summary>
    protected string importFlag = string.Empty;

    /// <summary>
    /// 获取Profile
    /// </summary>
    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }
    protected HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }
    /// <summary>
    /// Upload overwrites Rows and Cols from the rows and cols request values. Nothing in this class
    /// reassigns totalSheet, so the per-sheet loops in ProcessTemplate, CreateReport and
    /// UpdateReport each build one entry, for sheet 0.
    /// </summary>
    private int Rows = 1;
    private int Cols = 1;
    private int totalSheet = 1;
    /// <summary>
    /// 页面加载方法
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">事件参数</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The browser check decides between the synchronous old path and the async new path;
        // InitRelyJs and Button1_Click repeat the same check, so the scripts emitted on load and
        // on upload suit the same client loader.
        var isOldPrinterLowVersion = TUFOPrintHelper.IsTplusBrowser();
        if (isOldPrinterLowVersion)
        {
            Page_Load_Old(sender, e);
        }
        else
        {
            Page_Load_New(sender, e);
        }
    }
    /// <summary>
    /// Order matters: InitForm sets opFlag and templateTypeId, which the script builders read, and
    /// GetAccountYear must run before InitSystemInfo because that method compares the enabled year
    /// with startPeriod.
    /// </summary>
    protected void Page_Load_Old(object sender, EventArgs e)
    {
        InitForm();
        InitRelyJs();
        CreateScript();
        SetXml();
        // An Expires value of 0 makes the response stale at once, so the browser fetches the page
        // again rather than reusing a copy whose scripts were built for an earlier upload.
        Response.Expires = 0;
        GetAccountYear();
        InitSystemInfo();
    }
    /// <summary>
    /// Same sequence as Page_Load_Old, but the script builders emit async code for the new client
    /// loader.
    /// </summary>
    protected void Page_Load_New(object sender, EventArgs e)
    {
        InitForm();
        InitRelyJs();
        CreateScript_New();
        SetXml_New();
        Response.Expires = 0;
        GetAccountYear();
        InitSystemInfo();
    }

    /// <summary>
    /// Chooses script file locations; on the new path it also defines an async loader function for
    /// the page.
    /// </summary>
    private void InitRelyJs()
    {
        if (TUFOPrintHelper.IsTplusBrowser())
        {
            importJsPath = "js/Import.js";
            pageCommonJsPath = "js/PageCommon.js";
            windowbaseJsPath = "js/windowbase.js";
        }
        else
        {
            importJsPath = "FormReport_New/Import.js";
            pageCommonJsPath = "FormReport_New/PageCommon.js";
            windowbaseJsPath = "FormReport_New/windowbase.js";
            billOneJsPath = "js/BillOneHelper/BillOne.js";
            billOneHelperJsPath = "js/BillOneHelper/BillOneHelper.js";
            onload = "FormReport_New/onloadJs/onload.js";
            // The loader awaits ImportSingleDataFileClientJs from CreateScript_New, then Importing
            // from ImportTemplate_New, then Importing2 from ImportReportData_New, each only if
            // that function exists on the page. It holds window.tufoCanUpload false until those
            // awaited calls return.
            onBillOneLoadOk = @" async function billOneLoadOk() {
                                    window.tufoCanUpload = false;
	                                if (typeof ImportSingleDataFileClientJs != 'undefined') {
		                                await ImportSingleDataFileClientJs();
	                                }
	                                if (typeof Importing != 'undefined') {
		                                await Importing();
	                                }
                                    if (typeof Importing2 != 'undefined') {
		                                await Importing2();
	                                }
                                    window.tufoCanUpload = true;
                                   
                                }  ";
        }
    }

    /// <summary>
    /// 初始化the form.
    /// </summary>
    protected override void InitForm()
    {
        cellName = PageCommon.GetCellName();
        // Later steps read CurrentUser.LoginDate and PersonName, so a missing user is handed to
        // HandleException first.
        if (CurrentUser == null)
        {
            HandleException();
        }
        // Both values come from the request; opFlag is compared lower-cased everywhere, so
        // importXml and importxml behave the same.
        templateTypeId = HttpGetter.GetString("TypeId");
        opFlag = HttpGetter.GetString("opFlag");
        Label1.ForeColor = System.Drawing.Color.Red;
        // The button caption and the page titles come from resource keys, not from literal text.
        Button1.Text = base.GetResourceName("FPCommon11");
        // Template import hides the period selector; any other operator type is treated as data
        // import and shows it.
        if (CurrentOperatorType == OperatorType.TemplateType)
        {
            showPeriod = "display:none";
            pageTitle = base.GetResourceName("FPTitle023"); //"导入模板";
        }
        else
        {
            pageTitle = base.GetResourceName("FPTitle036"); //"导入数据";
            showPeriod = "display:block";
        }
        try
        {
            // Registering the page type lets the emitted scripts call its [AjaxMethod] members
            // under the ReportPage name; a registration failure goes to the page's exception
            // handler instead of stopping the load.
            AjaxPro.Utility.RegisterTypeForAjax(typeof(FormReport_ImportSingleDataFile));
        }
        catch (Exception exp)
        {
            ExceptionHandlerFactory.GetExceptionHandler(exp).Handle(Page);
        }
        // importexcel hides the XML section and importxml hides the Excel section; every other
        // value, including importcll and an empty flag, hides both.
        if (opFlag.ToLower() == "importexcel")
        {
            IsShowXml = "style=\"display:none\"";
        }
        else if (opFlag.ToLower() == "importxml")
        {
            IsShowExcel = "style=\"display:none\"";
        }
        else
        {
            IsShowXml = "style=\"display:none\"";
            IsShowExcel = "style=\"display:none\"";
        }
        // Cleared on every load; the upload click handler runs after Page_Load in the page
        // lifecycle, so an import in the same request refills it.
        importScript = string.Empty;
    }

    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);
    }

    /// <summary>
    /// 上传
    /// </summary>
    private void ToUpload()
    {
        // Old-path dispatcher: report data accepts .xml, .xls, .cll and .zip names, and templates
        // accept .cll and .zip. Any other name or operator type starts no import and leaves
        // importScript empty.
        string name = string.Empty;
        try
        {
            //V75SP1-创建模板或者导入模板时，上传文件名中如包含“^”时报错
            name = RequestChecker.GetCleanFileName(UploadTemplate.FileName);
        }
        catch (Exception exx)
        {
            // A name rejected by GetCleanFileName produces a wrong-type alert written straight
            // into the response, and no import runs.
            this.Response.Write("<script>top.window.Talert('" + ResourceHelper.GetResourceValue("UA", "ClientTip_Common_WrongType") + "',5);</script>");
            return;
        }
        if (CurrentOperatorType == OperatorType.ReportData)
        {
            // The cleaned name is lower-cased before each extension test, so Data.XML and data.xml
            // both qualify.
            if (name.ToLower().EndsWith(".xml") || name.ToLower().EndsWith(".xls") || name.ToLower().EndsWith(".cll") || name.ToLower().EndsWith(".zip"))//CLL zip格式
            {
                ImportReportData();
            }
        }
        if (CurrentOperatorType == OperatorType.TemplateType)
        {
            if (name.ToLower().EndsWith(".cll") || name.ToLower().EndsWith(".zip"))
            {
                ImportTemplate();
            }
        }
    }
    /// <summary>
    /// 上传
    /// </summary>
    private void ToUpload_New()
    {
        // New-path dispatcher with the same extension rules as ToUpload, tested against the raw
        // upload name.
        if (CurrentOperatorType == OperatorType.ReportData)
        {
            if (UploadTemplate.FileName.ToLower().EndsWith(".xml") || UploadTemplate.FileName.ToLower().EndsWith(".xls") || UploadTemplate.FileName.ToLower().EndsWith(".cll") || UploadTemplate.FileName.ToLower().EndsWith(".zip"))//CLL zip格式
            {
                ImportReportData_New();
            }
        }
        if (CurrentOperatorType == OperatorType.TemplateType)
        {
            if (UploadTemplate.FileName.ToLower().EndsWith(".cll") || UploadTemplate.FileName.ToLower().EndsWith(".zip"))
            {
                ImportTemplate_New();
            }
        }
    }

    /// <summary>
    /// Creates a template from raw .cll bytes: the record name is the file name without its last
    /// extension, the format row keeps the bytes unchanged, and one model row and one empty formula
    /// row are added. Formulas are written only when ImportTemplate returns true, and the returned
    /// value reports the last step attempted.
    /// </summary>
    private bool ImportCellData(string templateId, string fileName, string templateTypeId, int sheets, byte[] bt)
    {
        List<ReportTemplateModelDTO> modelList = new List<ReportTemplateModelDTO>();
        List<ReportTemplateFormulasDTO> formulalist = new List<ReportTemplateFormulasDTO>();
        ITemplateInterface templateService = ServiceFactory.getService() as ITemplateInterface;
        // Only a dot after the first character is stripped: Report.v2.cll has its last dot at
        // index 9 and becomes Report.v2, while .cll, with its dot at index 0, is kept whole.
        int droit = fileName.LastIndexOf('.');
        if (droit > 0)
        {
            fileName = fileName.Substring(0, droit);
        }
        // The sheets argument is overwritten, so the loop below runs once, for sheet 0, whatever
        // the caller passed.
        sheets = 1;
        ReportTemplateBasicDTO theTemplateBasicDTO = new ReportTemplateBasicDTO();
        ReportTemplateModelDTO theTemplateModelDTO = new ReportTemplateModelDTO();
        ReportTemplateFormulasDTO theformula = new ReportTemplateFormulasDTO();
        ReportTemplateFormatDTO theTemplateFormatDTO = new ReportTemplateFormatDTO();
        string stylestr = string.Empty;
        string str = string.Empty;
        theTemplateBasicDTO.CopyFrom = string.Empty;
        // Creation time and creator come from the logged-in user's login date and person name, not
        // from the clock; the updater stays empty and UpdateID repeats the template id.
        theTemplateBasicDTO.CreateTime = CurrentUser.LoginDate;
        theTemplateBasicDTO.Creator = CurrentUser.PersonName;
        theTemplateBasicDTO.InSubSys = 1;
        theTemplateBasicDTO.TemplateFlag = TemplateFlagDTO.Saved;
        theTemplateBasicDTO.TemplateID = templateId;
        theTemplateBasicDTO.Name = fileName;
        theTemplateBasicDTO.TypeID = templateTypeId;
        theTemplateBasicDTO.UpdateDate = DateTime.MaxValue;
        theTemplateBasicDTO.Updater = string.Empty;
        theTemplateBasicDTO.UpdateID = templateId;
		 // The subsystem comes from the page's current subsystem, not from the file.
		 theTemplateBasicDTO.SubSysId = CurrentSubSys.ToString();
        for (var cSheet = 0; cSheet < sheets; cSheet++)
        {
            theTemplateModelDTO = new ReportTemplateModelDTO();
            theTemplateModelDTO.TemplateID = templateId;
            // The model size is fixed at 50 rows and 30 columns here, independent of the file
            // content.
            theTemplateModelDTO.Rows = 50;
            theTemplateModelDTO.Cols = 30;
            theTemplateModelDTO.Sheet = cSheet;
            theTemplateModelDTO.TemplateStyle = stylestr;
            theTemplateModelDTO.UpdateID = templateId;
            theTemplateModelDTO.SheetName = string.Empty;
            modelList.Add(theTemplateModelDTO);
            theformula.Sheet = cSheet;
            theformula.SheetName = string.Empty;
            theformula.TemplateID = templateId;
            theformula.UpdateID = templateId;
            theformula.FormulaText = str;
            formulalist.Add(theformula);
        }

        theTemplateFormatDTO.TemplateID = templateId;
        theTemplateFormatDTO.TemplateData = bt;
        theTemplateFormatDTO.UpdateID = templateId;
        // ImportTemplate stores the basic, model and format records with the Saved flag.
        bool result = templateService.ImportTemplate(theTemplateBasicDTO, modelList, theTemplateFormatDTO, TemplateFlagDTO.Saved);
        if (result)
        {
            result = templateService.CreateTemplateFormulas(formulalist);
        }
        return result;
    }
    /// <summary>
    /// Creates a template from an uploaded zip. The archive is stored and unpacked into the temp
    /// root, and its KeyWords.xml manifest names the data file and lists keyword items. The data
    /// file's bytes become the template format, its name without extension becomes the template
    /// name, and the manifest's named items become keyword rows. An IOException while unpacking or
    /// opening the manifest deletes the stored archive and returns false.
    /// </summary>
    private bool ImportZipData(string templateId, string fileName, string templateTypeId, int sheets)
    {

        //CLL zip格式
        string destFilePath = templeFileRoot + "\\" + fileName;
        int droit = destFilePath.LastIndexOf('.');
        // The trailing separator lets names from the archive be appended directly, e.g. the
        // manifest path becomes templeFileRoot1 + KeyWords.xml.
        string templeFileRoot1 = templeFileRoot + "\\";
        string destFilePathName = string.Empty;

        // The upload is written to a unique file in the cache directory; the returned path
        // replaces destFilePath, so the unpacking and all deletes below use that stored copy.
        var param = FileHelper.UploadParam.BuildUploadParam(fileName, this.UploadTemplate.FileContent,
                        FileHelper.UploadPosition.OssCacheDirectory, FileHelper.UniquePathType.DirectoryUniqueFile);
        destFilePath = FileHelper.TPlusFileHelper.Upload(param);

        bool result = false;
        FileStream fileStream = null;
        XmlDocument xmlDoc = new XmlDocument();
        // With XmlResolver null, loading the manifest does not fetch external DTDs or entities.
        xmlDoc.XmlResolver = null;
        try
        {
            // Unpacks the stored archive into the temp root without deleting it; when KeyWords.xml
            // is then present, the result is forced to true and the manifest stays open for
            // reading below.
            result = new DataFileHelper().DecompressionWithoutDel(destFilePath, templeFileRoot1, "");//上传模板会将文件保存在temp文件的tufo目录下  
            if (File.Exists(templeFileRoot1 + "KeyWords.xml"))
            {
                fileStream = new FileStream(templeFileRoot1 + "KeyWords.xml", FileMode.Open);
                result = true;
            }

        }
        catch (IOException)
        {
            // On IOException the manifest stream is closed and the stored archive deleted before
            // the method reports failure.
            if (fileStream != null)
            {
                fileStream.Close();
            }
            if (File.Exists(destFilePath))
            {
                File.Delete(destFilePath);
            }
            result = false;
        }
        if (result)
        {
            try
            {

                // Expected manifest shape: a root with a DataFile child whose FileName attribute
                // names the data file inside the archive, plus any number of KeyItem children.
                xmlDoc.Load(fileStream);
                XmlElement root = xmlDoc.DocumentElement;
                XmlNode dataFileNode = root.SelectSingleNode("DataFile");
                destFilePathName = dataFileNode.Attributes["FileName"].Value;
                // The archive-supplied name goes through RequestChecker before it is joined to the
                // temp root for the read and the deletes below.
                RequestChecker.CheckIfFileNamePenetrate(destFilePathName);

                XmlNode productVersionNode = root.SelectSingleNode("ProductVersion");
                // The stream has to be closed before File.Delete removes the manifest, because an
                // open FileStream keeps the file in use.
                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream.Dispose();
                }
                File.Delete(templeFileRoot1 + "KeyWords.xml");
                // KeyItem nodes directly under the root become keyword rows; GetKeyWords skips
                // items that have no name.
                XmlNodeList nodeList = root.SelectNodes("KeyItem");
                List<ReportKeyWordsDataDTO> keyWordsDataList = GetKeyWords(nodeList, templateId);
                // The data file is read fully into memory, then both the stored archive and the
                // extracted data file are deleted, so nothing from this upload is left in the temp
                // root.
                var templateData = File.ReadAllBytes(templeFileRoot1 + destFilePathName);
                File.Delete(destFilePath);
                File.Delete(templeFileRoot1 + destFilePathName);
                List<ReportTemplateModelDTO> modelList = new List<ReportTemplateModelDTO>();
                List<ReportTemplateFormulasDTO> formulalist = new List<ReportTemplateFormulasDTO>();
                ITemplateInterface templateService = ServiceFactory.getService() as ITemplateInterface;
                // Same extension stripping as ImportCellData: Annual.cll gives the template name
                // Annual.
                droit = destFilePathName.LastIndexOf('.');
                if (droit > 0)
                {
                    destFilePathName = destFilePathName.Substring(0, droit);
                }
                sheets = 1;
                ReportTemplateBasicDTO theTemplateBasicDTO = new ReportTemplateBasicDTO();
                ReportTemplateModelDTO theTemplateModelDTO = new ReportTemplateModelDTO();
                ReportTemplateFormulasDTO theformula = new ReportTemplateFormulasDTO();
                ReportTemplateFormatDTO theTemplateFormatDTO = new ReportTemplateFormatDTO();
                string stylestr = string.Empty;
                string str = string.Empty;
                theTemplateBasicDTO.CopyFrom = string.Empty;
                theTemplateBasicDTO.CreateTime = CurrentUser.LoginDate;
                theTemplateBasicDTO.Creator = CurrentUser.PersonName;
                theTemplateBasicDTO.InSubSys = 1;
                theTemplateBasicDTO.TemplateFlag = TemplateFlagDTO.Saved;
                theTemplateBasicDTO.TemplateID = templateId;
                theTemplateBasicDTO.Name = destFilePathName;
                theTemplateBasicDTO.TypeID = templateTypeId;
                theTemplateBasicDTO.UpdateDate = DateTime.MaxValue;
                theTemplateBasicDTO.Updater = string.Empty;
                theTemplateBasicDTO.UpdateID = templateId;

				 theTemplateBasicDTO.SubSysId = CurrentSubSys.ToString();

                for (var cSheet = 0; cSheet < sheets; cSheet++)
                {
                    theTemplateModelDTO = new ReportTemplateModelDTO();
                    theTemplateModelDTO.TemplateID = templateId;
                    theTemplateModelDTO.Rows = 50;
                    theTemplateModelDTO.Cols = 30;
                    theTemplateModelDTO.Sheet = cSheet;
                    theTemplateModelDTO.TemplateStyle = stylestr;
                    theTemplateModelDTO.UpdateID = templateId;
                    theTemplateModelDTO.SheetName = string.Empty;
                    modelList.Add(theTemplateModelDTO);
                    theformula.Sheet = cSheet;
                    theformula.SheetName = string.Empty;
                    theformula.TemplateID = templateId;
                    theformula.UpdateID = templateId;
                    theformula.FormulaText = str;
                    formulalist.Add(theformula);
                }

                theTemplateFormatDTO.TemplateID = templateId;
                theTemplateFormatDTO.TemplateData = templateData;
                theTemplateFormatDTO.UpdateID = templateId;
                result = templateService.ImportTemplate(theTemplateBasicDTO, modelList, theTemplateFormatDTO, TemplateFlagDTO.Saved);
                if (result)
                {
                    result = templateService.CreateTemplateFormulas(formulalist);
                    // Keyword rows are written only when the manifest listed at least one named
                    // KeyItem.
                    if (keyWordsDataList.Count > 0)
                    {
                        result = keyWordsService.CreateTemplateKeyWords(keyWordsDataList);
                    }
                }


            }
            catch (XmlException)
            {

            }
        }
        return result;
    }

    /// <summary>
    /// Turns KeyItem nodes into keyword rows for the template. Nodes without a Name attribute are
    /// skipped, names are trimmed, every row is typed Int, and SortId counts only kept nodes. For
    /// items named A, unnamed, then named B, the rows are A with SortId 1 and B with SortId 2.
    /// </summary>
    private List<ReportKeyWordsDataDTO> GetKeyWords(XmlNodeList nodeList, string templateId)
    {
        ReportKeyWordsDataDTO keyWords = new ReportKeyWordsDataDTO();
        List<ReportKeyWordsDataDTO> keyWordsDataList = new List<ReportKeyWordsDataDTO>();
        int sortId = 1;
        foreach (XmlNode node in nodeList)
        {
            keyWords = new ReportKeyWordsDataDTO();
            if (node.Attributes["Name"] != null)
            {
                keyWords.KeyName = node.Attributes["Name"].Value.Trim();
                keyWords.KeyDataType = ReportKeyWordsDataTypeDTO.Int;
                keyWords.ID = templateId;
                keyWords.SortId = sortId;
                sortId++;
                keyWordsDataList.Add(keyWords);
            }
        }
        return keyWordsDataList;
    }
    /// <summary>
    /// 导入模板
    /// </summary>
    private void ImportTemplate()
    {
        // Old-path template import. A new template id is allocated, and the upload is saved
        // through ImportCellData for .cll names or ImportZipData otherwise. importScript then
        // receives a script that, once the document is complete, reopens the saved template in the
        // client control and sends its formulas and size through ReportPage.UpdateAll.
        ITemplateInterface templateService = ServiceFactory.getService() as ITemplateInterface;
        // The id is taken before saving, so the database rows and the generated Download and
        // UpdateAll calls all refer to the same template.
        string templateId = templateService.GetTemplateId().ToString();
        StringBuilder script = new StringBuilder();
        script.Append(" <script language=\"javascript\" type=\"text/javascript\">");
        string fileName = UploadTemplate.FileName;
        try
        {
            //V75SP1-创建模板或者导入模板时，上传文件名中如包含“^”时报错，跳过导入过程
            fileName = RequestChecker.GetCleanFileName(fileName);
        }
        catch (Exception exx)
        {
            // A rejected name writes a wrong-type alert directly into the response and leaves
            // importScript unset.
            this.Response.Write("<script>top.window.Talert('" + ResourceHelper.GetResourceValue("UA", "ClientTip_Common_WrongType") + "',5);</script>");
            return;
        }
        int sheets = 0;
        bool result = false;
        byte[] bt = UploadTemplate.FileBytes;
        try
        {
            // Uploads of zero or one byte skip the import entirely; importScript then holds only
            // the opening and closing script tags, with no alert.
            if (bt.Length > 1)
            {
                try
                {
                    if (fileName.EndsWith(".cll"))
                    {
                        result = ImportCellData(templateId, fileName, templateTypeId, sheets, bt);
                    }
                    else
                    {
                        result = ImportZipData(templateId, fileName, templateTypeId, sheets);
                    }


                    script.Append("function ImportTemplate()");
                    script.Append("{ ");
                    if (result)
                    {
                        // The generated script looks up the cell control by the page's configured
                        // cell name.
                        string objStr = "var obj = getGBill(\"" + PageCommon.GetCellName() + "\"); ";
                        script.Append(objStr);

                        CellScriptCreator cellScriptCreator = new CellScriptCreator("objCell");
                        // CellScriptCreator emits a login script bound to the client variable
                        // objCell.
                        string loginScript = cellScriptCreator.Login();
                        script.Append(loginScript);

                        //获取模板
                        string arr = " if (cellTOBillOne == null) { cellTOBillOne = new Ufida.T.cellTOBillOne(); GBill = objCell;}   ";
                        // The generated code downloads the saved template as Base64 through
                        // ReportPage.Download with the TemplateType operator and opens it with the
                        // Open2Base64 command. It then turns counts into last indexes: a sheet
                        // reporting 51 rows and 31 columns gives Rows 50 and Cols 30.
                        arr = " var Base64String = ReportPage.Download('" + templateId + "', '" + OperatorType.TemplateType.ToString() + "').value;\r\n ";
                        arr += " var k = GBill.FD(\"Open2Base64\", Base64String);\r\n ";
                        arr += " var Rows=cellTOBillOne.GetRows(0)-1;var Cols=cellTOBillOne.GetCols(0)-1;";
                        script.Append(arr);

                        //获取公式
                        script.Append("var result = StructFormulaAndModel();");
                        // UpdateAll receives the template id twice, as the template and as the
                        // update id, and sheet 0. A true result shows resource FP0125 and sets
                        // returnValue to the string "true"; anything else shows FP0126.
                        script.Append("flag = ReportPage.UpdateAll(\"" + templateId + "\", result, Cols, Rows, 0, \"" + templateId + "\").value;");
                        script.Append("if(flag==true){");
                        script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0125\"),5);");
                        script.Append(" returnValue=\"true\"; }else{Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);}");
                    }
                    else
                    {
                        script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
                    }
                    script.Append("}");

                    // The import function runs at once if the document is already complete,
                    // otherwise from onreadystatechange when it completes, so the control exists
                    // before it is used.
                    script.Append("if (document.readyState==\"complete\")");
                    script.Append("{");
                    script.Append("ImportTemplate();");
                    script.Append("}");
                    script.Append("else");
                    script.Append("{");
                    script.Append("document.onreadystatechange = function()");
                    script.Append("{");
                    script.Append(" if (document.readyState == \"complete\")");
                    script.Append("{");
                    script.Append("ImportTemplate();");
                    script.Append("}");
                    script.Append("}");
                    script.Append("}");
                }
                catch (BusinessException exp)
                {
                    // A BusinessException shows its own message, with line breaks turned into
                    // <br/>. Other errors inside the import show FP0126, and errors outside it,
                    // such as reading the upload bytes, show FP0127.
                    script.AppendFormat("Talert(\"{0}\",5);", exp.Message.Replace("\r\n", "<br/>"));
                }
                catch (Exception)
                {
                    script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
                }
            }
        }
        catch (Exception)
        {
            script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0127\"),5);");
        }
        script.Append(" </script>");
        importScript = script.ToString();
    }
    /// <summary>
    /// 导入模板
    /// </summary>
    private void ImportTemplate_New()
    {
        // New-path template import: the saving steps match ImportTemplate without the file-name
        // cleaning. The emitted script awaits every control call and defines ImportTemplate plus
        // an Importing wrapper, which the loader from InitRelyJs awaits instead of the script
        // running by itself.
        ITemplateInterface templateService = ServiceFactory.getService() as ITemplateInterface;
        string templateId = templateService.GetTemplateId().ToString();
        StringBuilder script = new StringBuilder();
        script.Append(" <script language=\"javascript\" type=\"text/javascript\">");
        string fileName = UploadTemplate.FileName;
        int sheets = 0;
        bool result = false;
        byte[] bt = UploadTemplate.FileBytes;
        try
        {
            if (bt.Length > 1)
            {
                try
                {
                    if (fileName.EndsWith(".cll"))
                    {
                        result = ImportCellData(templateId, fileName, templateTypeId, sheets, bt);
                    }
                    else
                    {
                        result = ImportZipData(templateId, fileName, templateTypeId, sheets);
                    }


                    script.Append("async function ImportTemplate()");
                    script.Append("{ ");
                    if (result)
                    {
                        string objStr = "var obj = getGBill(\"" + PageCommon.GetCellName() + "\"); ";
                        script.Append(objStr);

                        CellScriptCreator cellScriptCreator = new CellScriptCreator("objCell");
                        string loginScript = cellScriptCreator.Login();
                        script.Append(loginScript);

                        //获取模板
                        string arr = " if (cellTOBillOne == null) { cellTOBillOne = await BillOneHelper.GetPackedBillOne(); GBill = objCell;}   ";
                        arr = " var Base64String = ReportPage.Download('" + templateId + "', '" + OperatorType.TemplateType.ToString() + "').value;\r\n ";
                        // FDMore resolves to an object whose value property carries the command
                        // result, hence the parenthesised await before .value.
                        arr += " var k = (await cellTOBillOne.FDMore(\"Open2Base64\", Base64String)).value;\r\n ";
                        // In JavaScript await binds tighter than subtraction, so each count is
                        // awaited first and then reduced by one, e.g. 51 rows give Rows 50.
                        arr += " var Rows=await cellTOBillOne.GetRows(0)-1;var Cols=await cellTOBillOne.GetCols(0)-1;";
                        script.Append(arr);

                        //获取公式
                        script.Append("var result =await StructFormulaAndModel();");
                        script.Append("flag = ReportPage.UpdateAll(\"" + templateId + "\", result, Cols, Rows, 0, \"" + templateId + "\").value;");
                        script.Append("if(flag==true){");
                        script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0125\"),5);");
                        script.Append(" returnValue=\"true\"; }else{Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);}");
                    }
                    else
                    {
                        script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
                    }
                    script.Append("}");
                    // Importing defers the import until the document is complete, as on the old
                    // path, but awaits ImportTemplate on both routes.
                    script.Append(" async function Importing(){ if (document.readyState==\"complete\")");
                    script.Append("{");
                    script.Append(" await ImportTemplate();");
                    script.Append("}");
                    script.Append("else");
                    script.Append("{");
                    script.Append("document.onreadystatechange = async function()");
                    script.Append("{");
                    script.Append(" if (document.readyState == \"complete\")");
                    script.Append("{");
                    script.Append(" await ImportTemplate();");
                    script.Append("}");
                    script.Append("}");
                    script.Append("} }");
                }
                catch (BusinessException exp)
                {
                    script.AppendFormat("Talert(\"{0}\",5);", exp.Message.Replace("\r\n", "<br/>"));
                }
                catch (Exception)
                {
                    script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
                }
            }
        }
        catch (Exception)
        {
            script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0127\"),5);");
        }
        script.Append(" </script>");
        importScript = script.ToString();
    }
    /// <summary>
    /// Returns stored bytes as Base64 for the client control. With ReportData, in any letter case,
    /// it reads the report format; with any other value it reads the template format. An empty id,
    /// a missing record or any exception leaves the initial one-byte zero array, so the caller
    /// receives AA==.
    /// </summary>
    [AjaxMethod]
    public string Download(string ID, string OperatorType)
    {
        byte[] bt = new byte[1];
        if (string.Compare(OperatorType, "ReportData", StringComparison.OrdinalIgnoreCase) == 0)
        {
            if (ID.Length > 0)
            {
                try
                {

                    {
                        IReportInterface service = ServiceFactory.getService() as IReportInterface;
                        ReportFormatDTO theTemplatereportFormat = service.GetReportFormatByID(ID);
                        if (theTemplatereportFormat == null)
                        {
                            // When no stored format exists, the copy parked by ImportReportData
                            // under the ForCllFile session key is used, but only if its ReportID
                            // matches ignoring case. The entry is removed whenever it was present,
                            // so a second download for the same id cannot reuse it.
                            if (TPContext.Current.Session["_saveTUFOData_d_ReportFormatDTO_ForCllFile"] != null)
                            {
                                theTemplatereportFormat = TPContext.Current.Session["_saveTUFOData_d_ReportFormatDTO_ForCllFile"] as ReportFormatDTO;
                                if (theTemplatereportFormat != null && string.Equals(theTemplatereportFormat.ReportID, ID, StringComparison.CurrentCultureIgnoreCase) == false)
                                {
                                    theTemplatereportFormat = null;
                                }
                                TPContext.Current.Session.Remove("_saveTUFOData_d_ReportFormatDTO_ForCllFile");

                            }
                        }
                        if (theTemplatereportFormat != null)
                        {
                            bt = theTemplatereportFormat.FormatData;
                        }

                    }
                }
                catch (Exception)
                {

                }
            }
        }
        else
        {
            if (ID.Length > 0)
            {
                try
                {

                    {
                        ITemplateInterface service = ServiceFactory.getService() as ITemplateInterface;
                        ReportTemplateFormatDTO theTemplateFormatDTO = service.GetTemplateFormatByID(ID);
                        if (theTemplateFormatDTO != null)
                        {
                            // TemplateData is returned when the other format field is null or
                            // exactly one byte long; otherwise that other field is returned.
                            if (theTemplateFormatDTO.TemplateBilloneData == null || theTemplateFormatDTO.TemplateBilloneData.Length == 1)
                            {
                                bt = theTemplateFormatDTO.TemplateData;
                            }
                            else
                            {
                                bt = theTemplateFormatDTO.TemplateBilloneData;
                            }
                        }
                    }

                }
                catch (Exception)
                {

                }
            }
        }
        return Convert.ToBase64String(bt);
    }

    /// <summary>
    /// Old-path data import. It allocates a report id, reuses the id and record of any stored
    /// report with the same template and keyword values, and takes the upload bytes or the first
    /// zip entry. It parks the report DTOs in session and writes importScript, so the client opens
    /// those bytes, builds its data model and calls ReportPage.UpdateReportData to persist
    /// everything.
    /// </summary>
    private void ImportReportData()
    {
        IReportInterface reportService = ServiceFactory.getService() as IReportInterface;
        if (_IReportInterface == null)
        {
            _IReportInterface = ServiceFactory.getService() as IReportInterface;
        }
        // Fresh id used when no matching report exists; further down it is replaced by the id of a
        // stored report with the same keywords.
        string reportId = _IReportInterface.GetReportId().ToString();
        StringBuilder script = new StringBuilder();
        script.Append(" <script language=\"javascript\" type=\"text/javascript\">");
        string fileName = UploadTemplate.FileName;

        try
        {
            //V75SP1-创建模板或者导入模板时，上传文件名中如包含“^”时报错
            fileName = RequestChecker.GetCleanFileName(fileName);
        }
        catch (Exception exx)
        {
            this.Response.Write("<script>top.window.Talert('" + ResourceHelper.GetResourceValue("UA", "ClientTip_Common_WrongType") + "',5);</script>");
            return;
        }
        string destFilePath = UploadTemplate.PostedFile.FileName;
        string destFilePath1 = templeFileRoot + "\\" + System.Guid.NewGuid().ToString();
        // Year, month and department come from posted form fields and become the KeyYear, KeyMonth
        // and KeyDeptName keyword values, all typed String.
        string year = HttpGetter.GetString("year", HttpGetter.HttpMethod.POST);
        string month = HttpGetter.GetString("month", HttpGetter.HttpMethod.POST);
        string deptname = HttpGetter.GetString("deptname", HttpGetter.HttpMethod.POST);


        List<ReportKeyWordsDataDTO> keyWordsDataList = new List<ReportKeyWordsDataDTO>();
        ReportKeyWordsDataDTO keyWords = new ReportKeyWordsDataDTO();
        keyWords.KeyName = "KeyYear";
        keyWords.KeyValue = year;
        keyWords.KeyDataType = ReportKeyWordsDataTypeDTO.String;
        keyWordsDataList.Add(keyWords);
        keyWords = new ReportKeyWordsDataDTO();
        keyWords.KeyName = "KeyMonth";
        keyWords.KeyValue = month;
        keyWords.KeyDataType = ReportKeyWordsDataTypeDTO.String;
        keyWordsDataList.Add(keyWords);
        keyWords = new ReportKeyWordsDataDTO();
        keyWords.KeyName = "KeyDeptName";
        keyWords.KeyValue = deptname;
        keyWords.KeyDataType = ReportKeyWordsDataTypeDTO.String;
        keyWordsDataList.Add(keyWords);
        // The keyword list is handed to SetKeyList together with the template id before it is used
        // for the lookup and for saving.
        SetKeyList(keyWordsDataList, templateTypeId);
        ReportBasicDTO reportBasic = new ReportBasicDTO();
        // HasSameReport returns the literal "false" when nothing matches and a report name
        // otherwise, so any other string means a stored report exists.
        if (HasSameReport(templateTypeId, year, month, deptname) != "false")
        {
            Dictionary<string, ReportKeyWordsDataDTO> keyList = new Dictionary<string, ReportKeyWordsDataDTO>();
            foreach (ReportKeyWordsDataDTO item in keyWordsDataList)
            {
                // Keyed by KeyName; Dictionary.Add throws ArgumentException if two items carry the
                // same name.
                keyList.Add(item.KeyName, item);
            }
            // Single quotes in the id are doubled inside the quoted literal, e.g. a'b becomes
            // TemplateId='a''b'.
            string condition = "TemplateId='" + (templateTypeId ?? string.Empty).Replace("'", "''") + "'";
            string keyWordQuery = reportService.CreateKeyQuery(keyList);
            // When several reports match, the first one returned supplies both the id and the
            // record to update.
            var reportlist = reportService.GetReportBasicByWhere(condition, keyWordQuery, CurrentSubSys);
            if (reportlist.Count > 0)
            {
                reportId = reportlist[0].ReportID;
                reportBasic = reportlist[0];
            }
        }
        var xml = UploadTemplate.FileContent;
        // Excel imports stop here with importScript still empty.
        if (opFlag.ToLower() == "importexcel")
        {
            return;
        }
        else
        {
            byte[] bt = UploadTemplate.FileBytes;

            bool isZip = fileName.EndsWith(".zip");
            if (isZip)
            {
                // For a zip, the first entry alone supplies the bytes: its name replaces fileName
                // and goes through RequestChecker, and the loop breaks after one read.
                ZipInputStream zipStream = new ZipInputStream(this.UploadTemplate.PostedFile.InputStream);
                ZipEntry zipEntry;
                while ((zipEntry = zipStream.GetNextEntry()) != null)
                {
                    fileName = zipEntry.Name;
                    RequestChecker.CheckIfFileNamePenetrate(fileName);
                    bt = new Byte[zipStream.Length];
                    zipStream.Read(bt, 0, bt.Length);
                    break;
                }
            }
            // A zip sent with importcll must have a .cll first entry, compared ignoring case;
            // otherwise resource FP0104 is shown and nothing is parked.
            if (isZip && opFlag.ToLower() == "importcll" && !fileName.EndsWith(".cll", StringComparison.CurrentCultureIgnoreCase))
            {
                importScript = "<script language=\"javascript\" type=\"text/javascript\">Talert(UIPGetResouce(\"FormReport\",\"FP0104\"),5);</script>";
                return;
            }
            ReportTemplateModelDTO theTemplateModelDTO = new ReportTemplateModelDTO();

            bool result = true;
            bool importexcel = opFlag.ToLower() == "importexcel";
            // The report name is the file or entry name without its last extension, e.g. Q1.cll
            // becomes Q1; a name that ends up empty falls back to FormReport.
            int droit = fileName.LastIndexOf('.');
            if (droit > 0)
            {
                fileName = fileName.Substring(0, droit);
            }
            if (fileName.Length < 1)
            {
                fileName = "FormReport";
            }
            if (result)
            {
                try
                {
                    string xmlStr = string.Empty;
                    var totalSheet = 1;
                    ReportTemplateBasicDTO basicTemplate = new ReportTemplateBasicDTO();

                    {
                        basicTemplate = new ReportTemplateBasicDTO();
                        // The template record supplies the report's SubSysId; the other fields
                        // come from the user and from the computed id and name.
                        basicTemplate = templateService.GetTemplateBasicByID(templateTypeId);
                        reportBasic.CreateDate = CurrentUser.LoginDate;
                        reportBasic.Createor = CurrentUser.PersonName;
                        reportBasic.Memo = string.Empty;
                        // Imported reports are flagged CllSaved, whether they are new or replace a
                        // matching report.
                        reportBasic.ReportFlag = ReportFlagDTO.CllSaved;
                        reportBasic.ReportID = reportId;
                        reportBasic.ReportName = fileName;
                        reportBasic.SubSysId = basicTemplate.SubSysId;
                        reportBasic.TemplateId = templateTypeId;
                        reportBasic.TypeID = string.Empty;
                        reportBasic.UpdateDate = DateTime.MaxValue;
                        reportBasic.Updater = CurrentUser.PersonName;
                        reportBasic.UpdateID = reportId;
                        // One byte or less counts as an empty upload and shows FP0126 without
                        // parking anything.
                        if (bt.Length > 1)
                        {
                            try
                            {
                                ReportDataDTO theReportDataDTO = null;

                                List<ReportDataDTO> dataList = new List<ReportDataDTO>();
                                // One data row for sheet 0, with empty report data, 50 columns and
                                // 30 rows.
                                for (var cSheet = 0; cSheet < totalSheet; cSheet++)
                                {
                                    theReportDataDTO = new ReportDataDTO();
                                    theReportDataDTO.ReportData = xmlStr;
                                    theReportDataDTO.ReportID = reportId;

                                    theReportDataDTO.TemplateChanged = TemplateChangeFlagDTO.NoChanged;
                                    theReportDataDTO.TemplateId = templateTypeId;
                                    theReportDataDTO.UpdateID = reportId;
                                    theReportDataDTO.Cols = 50;
                                    theReportDataDTO.Rows = 30;
                                    dataList.Add(theReportDataDTO);
                                }
                                ReportFormatDTO reportFormats = new ReportFormatDTO();
                                reportFormats.FormatData = bt;
                                reportFormats.ReportID = reportId;
                                reportFormats.UpdateID = reportId;

                                // Every keyword is stamped with the report id and the String type
                                // before parking.
                                foreach (ReportKeyWordsDataDTO item in keyWordsDataList)
                                {
                                    item.ID = reportId;
                                    item.KeyDataType = ReportKeyWordsDataTypeDTO.String;
                                }
                                // These session entries are the hand-off to UpdateReportData,
                                // which the emitted script calls next; that method returns false
                                // if any of the four DTO entries is missing.
                                TPContext.Current.Session["_saveTUFOData_d_ReportBasicDTO"] = reportBasic;
                                TPContext.Current.Session["_saveTUFOData_d_ReportFormatDTO"] = reportFormats;
                                TPContext.Current.Session["_saveTUFOData_d_dataList"] = dataList;
                                TPContext.Current.Session["_saveTUFOData_d_keyWordsDataList"] = keyWordsDataList;
                                TPContext.Current.Session["_saveTUFOData_d_ReportFlag"] = reportBasic.ReportFlag;
                                result = true;
                                // A separate copy serves Download: the script downloads before
                                // UpdateReportData stores a new report, so for a report not yet
                                // stored, Download falls back to this copy.
                                TPContext.Current.Session["_saveTUFOData_d_ReportFormatDTO_ForCllFile"] = reportFormats;
                                script.Append("function ImportReportData()");
                                script.Append("{");
                                if (result)
                                {

                                    // The old path finds the control element by its id.
                                    string objStr = "var objCell = document.getElementById(\"" + PageCommon.GetCellName() + "\");";
                                    script.Append(objStr);

                                    CellScriptCreator cellScriptCreator = new CellScriptCreator("objCell");
                                    string loginScript = cellScriptCreator.Login();
                                    script.Append(loginScript);
                                    //获取模板  
                                    string arr = " if (cellTOBillOne == null) { cellTOBillOne = new Ufida.T.cellTOBillOne(); GBill = objCell;}   ";
                                    // The download uses the ReportData operator, so Download looks
                                    // in the report tables and the ForCllFile session entry rather
                                    // than in the template tables.
                                    arr += "var Base64String = ReportPage.Download('" + reportId + "', '" + OperatorType.ReportData.ToString() + "').value;\r\n ";
                                    arr += " var k = GBill.FD(\"Open2Base64\", Base64String);\r\n ";
                                    script.Append(arr);
                                    // The current sheet's counts minus one become the last row and
                                    // column indexes passed to UpdateReportData.
                                    script.Append("var CurSheet = cellTOBillOne.GetCurSheet();");
                                    script.Append("var Rows = cellTOBillOne.GetRows(CurSheet) - 1;");
                                    script.Append("var Cols = cellTOBillOne.GetCols(CurSheet) - 1;");

                                    script.Append("var dataSource = StructReportDataModel();");
                                    // The sheet name is sent empty and the update id is the page's
                                    // UpdateId field; true shows FP0125 and sets
                                    // window.returnValue.
                                    script.Append("var flag = ReportPage.UpdateReportData(\"" + reportId + "\",dataSource, Cols , Rows , CurSheet,\"\",\"" + UpdateId + "\").value;");
                                    script.Append("if(flag==true)");
                                    script.Append("{");
                                    script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0125\"),5);");
                                    script.Append(" window.returnValue=true;");
                                    script.Append("}");
                                    script.Append("else");
                                    script.Append("{");
                                    script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
                                    script.Append("}");
                                }
                                else
                                {
                                    script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
                                }
                                script.Append("}");
                                script.Append("if (document.readyState==\"complete\")");
                                script.Append("{");
                                script.Append("ImportReportData();");
                                script.Append("}");
                                script.Append("else");
                                script.Append("{");
                                script.Append("document.onreadystatechange = function()");
                                script.Append("{");
                                script.Append(" if (document.readyState == \"complete\")");
                                script.Append("{");
                                script.Append("ImportReportData();");
                                script.Append("}");
                                script.Append("}");
                                script.Append("}");


                            }
                            catch (Exception)
                            {
                                script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
                            }
                        }
                        else
                        {
                            script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
                        }
                    }

                }
                catch (Exception)
                {
                    script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
                }
            }
            else
            {
                script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
            }
        }
        script.Append(" </script>");

        importScript = script.ToString();
    }

    private void ImportReportData_New()
    {
        // New-path data import: it prepares and parks the data as ImportReportData does. The
        // emitted script obtains the control through the async helper, awaits each control call,
        // and exposes Importing2 for the loader from InitRelyJs.
        IReportInterface reportService = ServiceFactory.getService() as IReportInterface;
        if (_IReportInterface == null)
        {
            _IReportInterface = ServiceFactory.getService() as IReportInterface;
        }
        string reportId = _IReportInterface.GetReportId().ToString();
        StringBuilder script = new StringBuilder();
        script.Append(" <script language=\"javascript\" type=\"text/javascript\">");
        string fileName = UploadTemplate.FileName;
        string destFilePath = UploadTemplate.PostedFile.FileName;
        string destFilePath1 = templeFileRoot + "\\" + System.Guid.NewGuid().ToString();
        string year = HttpGetter.GetString("year", HttpGetter.HttpMethod.POST);
        string month = HttpGetter.GetString("month", HttpGetter.HttpMethod.POST);
        string deptname = HttpGetter.GetString("deptname", HttpGetter.HttpMethod.POST);


        List<ReportKeyWordsDataDTO> keyWordsDataList = new List<ReportKeyWordsDataDTO>();
        ReportKeyWordsDataDTO keyWords = new ReportKeyWordsDataDTO();
        keyWords.KeyName = "KeyYear";
        keyWords.KeyValue = year;
        keyWords.KeyDataType = ReportKeyWordsDataTypeDTO.String;
        keyWordsDataList.Add(keyWords);
        keyWords = new ReportKeyWordsDataDTO();
        keyWords.KeyName = "KeyMonth";
        keyWords.KeyValue = month;
        keyWords.KeyDataType = ReportKeyWordsDataTypeDTO.String;
        keyWordsDataList.Add(keyWords);
        keyWords = new ReportKeyWordsDataDTO();
        keyWords.KeyName = "KeyDeptName";
        keyWords.KeyValue = deptname;
        keyWords.KeyDataType = ReportKeyWordsDataTypeDTO.String;
        keyWordsDataList.Add(keyWords);
        SetKeyList(keyWordsDataList, templateTypeId);
        ReportBasicDTO reportBasic = new ReportBasicDTO();
        if (HasSameReport(templateTypeId, year, month, deptname) != "false")
        {
            Dictionary<string, ReportKeyWordsDataDTO> keyList = new Dictionary<string, ReportKeyWordsDataDTO>();
            foreach (ReportKeyWordsDataDTO item in keyWordsDataList)
            {
                keyList.Add(item.KeyName, item);
            }
            string condition = "TemplateId='" + (templateTypeId ?? string.Empty).Replace("'", "''") + "'";
            string keyWordQuery = reportService.CreateKeyQuery(keyList);
            var reportlist = reportService.GetReportBasicByWhere(condition, keyWordQuery, CurrentSubSys);
            if (reportlist.Count > 0)
            {
                reportId = reportlist[0].ReportID;
                reportBasic = reportlist[0];
            }
        }
        var xml = UploadTemplate.FileContent;
        if (opFlag.ToLower() == "importexcel")
        {
            return;
        }
        else
        {
            byte[] bt = UploadTemplate.FileBytes;

            bool isZip = fileName.EndsWith(".zip");
            if (isZip)
            {
                ZipInputStream zipStream = new ZipInputStream(this.UploadTemplate.PostedFile.InputStream);
                ZipEntry zipEntry;
                while ((zipEntry = zipStream.GetNextEntry()) != null)
                {
                    fileName = zipEntry.Name;
                    bt = new Byte[zipStream.Length];
                    zipStream.Read(bt, 0, bt.Length);
                    break;
                }
            }
            if (isZip && opFlag.ToLower() == "importcll" && !fileName.EndsWith(".cll", StringComparison.CurrentCultureIgnoreCase))
            {
                importScript = "<script language=\"javascript\" type=\"text/javascript\">Talert(UIPGetResouce(\"FormReport\",\"FP0104\"),5);</script>";
                return;
            }
            ReportTemplateModelDTO theTemplateModelDTO = new ReportTemplateModelDTO();

            bool result = true;
            bool importexcel = opFlag.ToLower() == "importexcel";
            int droit = fileName.LastIndexOf('.');
            if (droit > 0)
            {
                fileName = fileName.Substring(0, droit);
            }
            if (fileName.Length < 1)
            {
                fileName = "FormReport";
            }
            if (result)
            {
                try
                {
                    string xmlStr = string.Empty;
                    var totalSheet = 1;
                    ReportTemplateBasicDTO basicTemplate = new ReportTemplateBasicDTO();

                    {
                        basicTemplate = new ReportTemplateBasicDTO();
                        basicTemplate = templateService.GetTemplateBasicByID(templateTypeId);
                        reportBasic.CreateDate = CurrentUser.LoginDate;
                        reportBasic.Createor = CurrentUser.PersonName;
                        reportBasic.Memo = string.Empty;
                        reportBasic.ReportFlag = ReportFlagDTO.CllSaved;
                        reportBasic.ReportID = reportId;
                        reportBasic.ReportName = fileName;
                        reportBasic.SubSysId = basicTemplate.SubSysId;
                        reportBasic.TemplateId = templateTypeId;
                        reportBasic.TypeID = string.Empty;
                        reportBasic.UpdateDate = DateTime.MaxValue;
                        reportBasic.Updater = CurrentUser.PersonName;
                        reportBasic.UpdateID = reportId;
                        if (bt.Length > 1)
                        {
                            try
                            {
                                ReportDataDTO theReportDataDTO = null;

                                List<ReportDataDTO> dataList = new List<ReportDataDTO>();
                                for (var cSheet = 0; cSheet < totalSheet; cSheet++)
                                {
                                    theReportDataDTO = new ReportDataDTO();
                                    theReportDataDTO.ReportData = xmlStr;
                                    theReportDataDTO.ReportID = reportId;

                                    theReportDataDTO.TemplateChanged = TemplateChangeFlagDTO.NoChanged;
                                    theReportDataDTO.TemplateId = templateTypeId;
                                    theReportDataDTO.UpdateID = reportId;
                                    theReportDataDTO.Cols = 50;
                                    theReportDataDTO.Rows = 30;
                                    dataList.Add(theReportDataDTO);
                                }
                                ReportFormatDTO reportFormats = new ReportFormatDTO();
                                reportFormats.FormatData = bt;
                                reportFormats.ReportID = reportId;
                                reportFormats.UpdateID = reportId;

                                foreach (ReportKeyWordsDataDTO item in keyWordsDataList)
                                {
                                    item.ID = reportId;
                                    item.KeyDataType = ReportKeyWordsDataTypeDTO.String;
                                }
                                TPContext.Current.Session["_saveTUFOData_d_ReportBasicDTO"] = reportBasic;
                                TPContext.Current.Session["_saveTUFOData_d_ReportFormatDTO"] = reportFormats;
                                TPContext.Current.Session["_saveTUFOData_d_dataList"] = dataList;
                                TPContext.Current.Session["_saveTUFOData_d_keyWordsDataList"] = keyWordsDataList;
                                TPContext.Current.Session["_saveTUFOData_d_ReportFlag"] = reportBasic.ReportFlag;
                                result = true;
                                TPContext.Current.Session["_saveTUFOData_d_ReportFormatDTO_ForCllFile"] = reportFormats;
                                script.Append("async function ImportReportData()");
                                script.Append("{");
                                if (result)
                                {

                                    // The control object is obtained asynchronously from the
                                    // helper, using the page's cell name.
                                    string objStr = "var objCell = await BillOneHelper.GetPackedBillOne(\"" + PageCommon.GetCellName() + "\");";
                                    script.Append(objStr);

                                    CellScriptCreator cellScriptCreator = new CellScriptCreator("objCell");
                                    string loginScript = cellScriptCreator.Login();
                                    script.Append(loginScript);
                                    //获取模板  
                                    string arr = " if (cellTOBillOne == null) { cellTOBillOne = await BillOneHelper.GetPackedBillOne(); GBill = objCell;}   ";
                                    // Download with the ReportData operator returns the parked
                                    // bytes for a new report or the stored format for an existing
                                    // one; the awaited FDMore result's value holds the outcome of
                                    // the open.
                                    arr += "var Base64String = ReportPage.Download('" + reportId + "', '" + OperatorType.ReportData.ToString() + "').value;\r\n ";
                                    arr += " var k = (await cellTOBillOne.FDMore(\"Open2Base64\", Base64String)).value;\r\n ";
                                    script.Append(arr);
                                    script.Append("var CurSheet = await cellTOBillOne.GetCurSheet();");
                                    script.Append("var Rows = await cellTOBillOne.GetRows(CurSheet) - 1;");
                                    script.Append("var Cols = await cellTOBillOne.GetCols(CurSheet) - 1;");

                                    script.Append("var dataSource = await StructReportDataModel();");
                                    script.Append("var flag = ReportPage.UpdateReportData(\"" + reportId + "\",dataSource, Cols , Rows , CurSheet,\"\",\"" + UpdateId + "\").value;");
                                    script.Append("if(flag==true)");
                                    script.Append("{");
                                    script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0125\"),5);");
                                    script.Append(" window.returnValue=true;");
                                    script.Append("}");
                                    script.Append("else");
                                    script.Append("{");
                                    script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
                                    script.Append("}");
                                }
                                else
                                {
                                    script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
                                }
                                script.Append("}");
                                // Importing2 runs ImportReportData when the document is complete,
                                // or from onreadystatechange once it completes.
                                script.Append(" async function Importing2(){ if (document.readyState==\"complete\")");
                                script.Append("{");
                                script.Append("ImportReportData();");
                                script.Append("}");
                                script.Append("else");
                                script.Append("{");
                                script.Append("document.onreadystatechange = function()");
                                script.Append("{");
                                script.Append(" if (document.readyState == \"complete\")");
                                script.Append("{");
                                script.Append("ImportReportData();");
                                script.Append("}");
                                script.Append("}");
                                script.Append("}}");


                            }
                            catch (Exception)
                            {
                                script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
                            }
                        }
                        else
                        {
                            script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
                        }
                    }

                }
                catch (Exception)
                {
                    script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
                }
            }
            else
            {
                script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
            }
        }
        script.Append(" </script>");

        importScript = script.ToString();
    }
    /// <summary>
    /// 上传按钮
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">事件参数</param>
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Click handler for the upload button; it runs after Page_Load, so opFlag, templateTypeId
        // and a cleared importScript are already in place.
        var isOldPrinterLowVersion = TUFOPrintHelper.IsTplusBrowser();
        if (isOldPrinterLowVersion)
        {
            ToUpload();
        }
        else
        {
            ToUpload_New();
        }
    }

    /// <summary>
    /// Builds clientScript for the old path. It first creates the client cell object if needed. For
    /// report data it then downloads the template layout from InvokeData.ashx, clears the data
    /// area, blanks marker cells and hides the upload controls; for other operator types it only
    /// hides the element with id next.
    /// </summary>
    protected void CreateScript()
    {

        string beginscript = string.Empty;

        string begin = string.Empty;

        string end = string.Empty;

        string append = string.Empty;
        string arr = " if (cellTOBillOne == null)\r\n {cellTOBillOne = new Ufida.T.cellTOBillOne(); \r\n GBill = objCell; \r\n}";
        if (CurrentOperatorType == OperatorType.ReportData)
        {
            append += " var firsturlNum = top.location.href.lastIndexOf('/');\r\n ";
            append += "var theurl = top.location.href.substr(0, firsturlNum);\r\n";
            // The URL keeps top.location.href up to its last slash and appends a path two levels
            // up to InvokeData.ashx, carrying the JavaScript-encoded template id and the
            // TemplateType operator under the OperateTypeParaName parameter.
            append += "theurl += '/../../TUFO/FormReport/InvokeData.ashx?ID=" + HttpUtility.JavaScriptStringEncode(templateTypeId) + "&" + OperateTypeParaName + "=" + OperatorType.TemplateType.ToString() + "';\r\n";

            append += "cellTOBillOne.Download2(theurl);\r\n";
            // For importxml, the steps after the download open inside function loadImortData and
            // are left unclosed here. SetXml appends the closing brace after its cell statements,
            // so the two strings form one function only when resultJS follows clientScript.
            if (opFlag.ToLower() == "importxml")
            {
                append += "function loadImortData(){";
            }
            // Counts minus one give the last indexes, and the range from cell 1,1 to those indexes
            // is cleared with Clear(1); a template reporting 31 rows and 11 columns clears rows 1
            // to 30 and columns 1 to 10.
            append += "var rows=cellTOBillOne.GetRows(0)-1;\r\n var cols=cellTOBillOne.GetCols(0)-1;\r\n cellTOBillOne.SelectRange(1,1,rows,cols);\r\n cellTOBillOne.Clear(1);\r\n";
            // Walks every cell of the data area, passing the column first to GetCellString2, and
            // sets to empty each cell whose text equals a fixed marker string.
            append += @"var _formulaText = ''
           for (var row = 1; row <= rows; row++)
           {
               for (var col = 1; col <= cols; col++)
               {

                   _formulaText = cellTOBillOne.GetCellString2(col,row, 0);
                   if (_formulaText == '公式单元') {
                       cellTOBillOne.S(col,row,0,'');
                   }                   
               }
           }
           ";
            // Hides Button1, the upFileRow row, Button2 and the submit button by id once the
            // template layout is loaded.
            append += "var btn1=document.getElementById(\"Button1\");btn1.style.display=\"none\";\r\n";
            append += "var upFileRow = document.getElementById(\"upFileRow\");upFileRow.style.display = \"none\";\r\n";
            append += "var btn2 = document.getElementById(\"Button2\");btn2.style.display = \"none\";\r\n";
            append += "var btnsub = document.getElementById(\"submit\");btnsub.style.display = \"none\";\r\n";
        }
        else
        {
            String next = "var next = document.getElementById(\"next\");next.style.display = \"none\";";
            append = next;
        }


        // beginscript and begin are empty, so clientScript is the creation check followed by the
        // operator-specific part.
        clientScript = arr + beginscript + begin + append;
    }
    /// <summary>
    /// Async counterpart of CreateScript: each control call is awaited, the importxml function is
    /// closed here rather than in SetXml_New, and the whole text is wrapped in
    /// ImportSingleDataFileClientJs, which the loader from InitRelyJs awaits first.
    /// </summary>
    protected void CreateScript_New()
    {

        string beginscript = string.Empty;

        string begin = string.Empty;

        string end = string.Empty;

        string append = string.Empty;
        string arr = " if (cellTOBillOne == null)\r\n {cellTOBillOne = await BillOneHelper.GetPackedBillOne(); \r\n GBill = objCell; \r\n}";
        if (CurrentOperatorType == OperatorType.ReportData)
        {
            append += " var firsturlNum = top.location.href.lastIndexOf('/');\r\n ";
            append += "var theurl = top.location.href.substr(0, firsturlNum);\r\n";
            append += "theurl += '/../../TUFO/FormReport/InvokeData.ashx?ID=" + HttpUtility.JavaScriptStringEncode(templateTypeId) + "&" + OperateTypeParaName + "=" + OperatorType.TemplateType.ToString() + "';\r\n";

            append += "await cellTOBillOne.Download2(theurl);\r\n";
            if (opFlag.ToLower() == "importxml")
            {
                append += "async function loadImortData(){";
            }
            append += "var rows=await cellTOBillOne.GetRows(0)-1;\r\n var cols=await cellTOBillOne.GetCols(0)-1;\r\n await cellTOBillOne.SelectRange(1,1,rows,cols);\r\n await cellTOBillOne.Clear(1);\r\n";
            append += @"var _formulaText = ''
           for (var row = 1; row <= rows; row++)
           {
               for (var col = 1; col <= cols; col++)
               {

                   _formulaText = await cellTOBillOne.GetCellString2(col,row, 0);
                   if (_formulaText == '公式单元') {
                       await cellTOBillOne.S(col,row,0,'');
                   }                   
               }
           }
           ";
            append += "var btn1=document.getElementById(\"Button1\");btn1.style.display=\"none\";\r\n";
            append += "var upFileRow = document.getElementById(\"upFileRow\");upFileRow.style.display = \"none\";\r\n";
            append += "var btn2 = document.getElementById(\"Button2\");btn2.style.display = \"none\";\r\n";
            append += "var btnsub = document.getElementById(\"submit\");btnsub.style.display = \"none\"; \r\n";


        }
        else
        {
            String next = "var next = document.getElementById(\"next\");next.style.display = \"none\";";
            append = next;
        }
        // Closes the loadImortData function opened above when opFlag is importxml.
        if (opFlag.ToLower() == "importxml")
        {
            append += " } ";
        }
        StringBuilder putOut = new StringBuilder();

        clientScript = arr + beginscript + begin + append;
        putOut.Append("async function ImportSingleDataFileClientJs(){");
        putOut.Append(clientScript);
        putOut.Append("};");
        clientScript = putOut.ToString();
    }

    /// <summary>
    /// Exposed to client script and also called by SetXml; each call asks the report service for a
    /// new id.
    /// </summary>
    [AjaxMethod]
    public string GetReportId()
    {
        if (_IReportInterface == null)
        {
            _IReportInterface = ServiceFactory.getService() as IReportInterface;
        }
        return _IReportInterface.GetReportId().ToString();
    }
    [AjaxMethod]
    public string UrlEnCode(string reportName)
    {
        // Encodes the name with Server.UrlEncode for use in a URL.
        return Server.UrlEncode(reportName);
    }

    /// <summary>
    /// Reports whether a record with that id has a non-empty name: in the report tables for
    /// ReportData and in the template tables for TemplateType, both matched ignoring case. Any
    /// other operator value returns false.
    /// </summary>
    [AjaxMethod]
    public bool ExistReport(string reportId, string currentOperate)
    {
        if (_IReportInterface == null)
        {
            _IReportInterface = ServiceFactory.getService() as IReportInterface;
        }
        if (string.Compare(currentOperate, OperatorType.ReportData.ToString(), StringComparison.OrdinalIgnoreCase) == 0)
        {
            ReportBasicDTO theReportBasicDto = _IReportInterface.GetReportBasicByID(reportId);//这里判断只取模板状态下的数据，不取临时状态下的
            if (theReportBasicDto.ReportName.Length > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (string.Compare(currentOperate, OperatorType.TemplateType.ToString(), StringComparison.OrdinalIgnoreCase) == 0)
        {
            ReportTemplateBasicDTO theTemplateBasicDTO = templateService.GetTemplateBasicByID(reportId);
            if (theTemplateBasicDTO.Name.Length > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        return false;
    }

    /// <summary>
    /// Fills fallback keyword entries in the unzip dictionary under _KeyWord_ keys for year, month,
    /// department and proof. A key the archive already supplied keeps its value, so the posted year
    /// is used only when the archive had no _KeyWord_KeyYear entry.
    /// </summary>
    private void addDefaultKeyWorlds(Dictionary<string, string> xmlinfo, string year, string month, string deptname,string keyProof)
    {
        string keyname = string.Format("_KeyWord_{0}", "KeyYear");
        if (!xmlinfo.ContainsKey(keyname))
        {
            xmlinfo.Add(keyname, year);
        }
        keyname = string.Format("_KeyWord_{0}", "KeyMonth");
        if (!xmlinfo.ContainsKey(keyname))
        {
            xmlinfo.Add(keyname, month);
        }
        keyname = string.Format("_KeyWord_{0}", "KeyDeptName");
        if (!xmlinfo.ContainsKey(keyname))
        {
            xmlinfo.Add(keyname, deptname);
        }
        keyname = string.Format("_KeyWord_{0}", "KeyProof");
        if (!xmlinfo.ContainsKey(keyname))
        {
            xmlinfo.Add(keyname, keyProof);
        }
    }

    /// <summary>
    /// Old path, importxml uploads: reads the XML from a .xml file or from the data file inside a
    /// .zip, and emits statements that size the client control and write each cell. It then appends
    /// ImportReportData, which saves the control contents through ReportPage.Upload and
    /// ReportPage.UpdateReportData. Everything goes into resultJS.
    /// </summary>
    private void SetXml()
    {
        string Cellname = string.Empty;
        var a = string.Empty;

        string[] cells;
        StringBuilder script = new StringBuilder();
        string year = HttpGetter.GetString("year", HttpGetter.HttpMethod.POST);
        string month = HttpGetter.GetString("month", HttpGetter.HttpMethod.POST);
        string deptname = HttpGetter.GetString("deptname", HttpGetter.HttpMethod.POST);
        // Runs when a file was posted and opFlag is importxml; otherwise resultJS stays empty.
        if (UploadTemplate.FileContent.Length > 0 && opFlag.ToLower() == "importxml")
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;


            bool isZip = UploadTemplate.FileName.EndsWith(".zip");
            if (isZip)
            {
                // Replace removes every .zip occurrence, so Sales.zip gives the report name Sales.
                a = UploadTemplate.FileName.Replace(".zip", string.Empty);
                ZipInputStream zip = new ZipInputStream(this.UploadTemplate.PostedFile.InputStream);
                // The unzip helper reads the archive into a dictionary of file infos, file
                // contents and keywords, with String as the keyword data type.
                ImportFileUnZipHelper helper = new ImportFileUnZipHelper(zip, ReportKeyWordsDataTypeDTO.String);
                var unzipInfo = helper.UnzipFileInfo;
                // A Begin flag means the archive unpacked, so defaults are merged and the flag is
                // set to Complete. Any state other than Complete afterwards shows resource FP0104
                // and stops.
                if (helper.GetUnZipFlag() == UnZipFlag.Begin)
                {
                    //unzip success,add default keyword and try to make flag be complete
                    addDefaultKeyWorlds(unzipInfo, year, month, deptname,"Y");
                    helper.SetFlagComplete();
                }
                if (helper.GetUnZipFlag() != UnZipFlag.Complete)
                {
                    script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0104\"),5);");
                    resultJS = script.ToString();
                    return;
                }
                // The _FileInfo_datafile entry names the data file, and its text is stored under
                // _File_ plus that name, e.g. a data file r.xml is read from key _File_r.xml.
                string xmlfileKey = string.Format("_File_{0}", unzipInfo["_FileInfo_datafile"]);
                xml = unzipInfo[xmlfileKey];

                var keyWordList = helper.GetKeyWordListInDict();
                // The archive's keyword list is cached in memory under a key built from a new
                // GUID; Upload receives that GUID as sessionId, reads the entry and removes it.
                this.importID = Guid.NewGuid().ToString();
                string cacheKey = string.Format("tufo_reportimport_xml_{0}", importID);
                ICache cache = CacheManager.getMemoryCache(cacheKey);
                cache.Add(cacheKey, keyWordList.ToArray());
                CacheManager.SetMemoryCache(cacheKey, cache);

            }
            else
            {
                a = UploadTemplate.FileName.Replace(".xml", string.Empty);
                var bt = UploadTemplate.FileBytes;
                // A plain .xml upload is decoded as GB2312, whatever encoding the file declares.
                xml = Encoding.GetEncoding("gb2312").GetString(bt);
            }
            try
            {
                //XML转到小写
                xml = xml.ToLower();
                // The whole text is lower-cased before parsing, so element and attribute names are
                // matched in lower case (reportmodel, sheet, total, row, col), and cell text such
                // as ABC is written as abc.
                xmlDoc.LoadXml(xml);
                XmlElement root = xmlDoc.DocumentElement;
                // The total element under reportmodel/sheet carries the size, and the control gets
                // one more row and column than declared, e.g. rows 40 and cols 12 give
                // SetRows(41,0) and SetCols(13,0). Both sizes are emitted only when rows parses
                // and a cols attribute exists.
                XmlNode total = xmlDoc.SelectSingleNode("reportmodel/sheet/total");
                int orignalrow = 0, orignalcol = 0;
                if (total.Attributes["rows"] != null)
                {
                    if (int.TryParse(total.Attributes["rows"].Value, out orignalrow))
                    {
                        if (total.Attributes["cols"] != null)
                        {
                            int.TryParse(total.Attributes["cols"].Value, out orignalcol);
                            script.Append("cellTOBillOne.SetRows(" + (orignalrow + 1) + ",0);");
                            script.Append("cellTOBillOne.SetCols(" + (orignalcol + 1) + ",0);");
                        }
                    }
                }
                else
                {
                    // Without a rows attribute the method stops here and resultJS stays empty.
                    return;
                }
                // Both start at -1, so elements before the first one carrying both row and col
                // attributes fail the positive-position test and are skipped.
                int row = -1, col = -1;
                string val = string.Empty;
                decimal value;
                if (root.ChildNodes.Count > 0)
                {
                    // Only the children of the root's first child, the first sheet, are read, and
                    // the total element among them is skipped.
                    foreach (XmlNode node in root.ChildNodes[0].ChildNodes)
                    {
                        if (node.Name.ToLower() != "total")
                        {
                            if (node.Attributes["row"] != null && node.Attributes["col"] != null)
                            {
                                int.TryParse(node.Attributes["row"].Value, out row);
                                int.TryParse(node.Attributes["col"].Value, out col);
                            }
                            if (row > 0 && col > 0)
                            {
                                // Values are cleaned in this order: trim, drop CR and LF,
                                // JavaScript-encode so the value can sit inside a double-quoted
                                // argument, remove #error, and trim again. A value of 12.5 with
                                // surrounding spaces and a line break ends as 12.5.
                                val = node.InnerText.Trim();
                                val = val.Replace("\r", string.Empty);
                                val = val.Replace("\n", string.Empty);
                                val = HttpUtility.JavaScriptStringEncode(val);
                                val = val.Replace("#error", string.Empty);
                                val = val.Trim();
                                if (val.Length > 0)
                                {
                                    // decimal.TryParse only decides which setter is tried first:
                                    // 12.5 tries D and falls back to S on a client error, while
                                    // abc tries S and falls back to D.
                                    if (decimal.TryParse(val, out value))
                                    {
                                        //如果存在公式,则折算为加数据
                                        script.AppendFormat(@"
                                             _formulaText = cellTOBillOne.GetFormula({0}, {1}, 0);
                                                        if (_formulaText == """") {{
                                                            try{{cellTOBillOne.D({0},{1},0,""{2}"");}}
                                                            catch(e){{ cellTOBillOne.S({0},{1},0,""{2}"");}} 
                                                        }}
                                                        else {{
                                                           try{{cellTOBillOne.D({0},{1},0,""{2}"");}}
                                                            catch(e){{ cellTOBillOne.S({0},{1},0,""{2}"");}}
                                                        }}
                                            ", col, row, val);
                                    }
                                    else
                                    {
                                        //如果存在公式,则折算为加数据
                                        script.AppendFormat(@"
                                             _formulaText = cellTOBillOne.GetFormula({0}, {1}, 0);
                                                        if (_formulaText == """") {{
                                                            try{{cellTOBillOne.S({0},{1},0,""{2}"");}}
                                                            catch(e){{ cellTOBillOne.D({0},{1},0,""{2}"");}} 
                                                        }}
                                                        else {{
                                                           try{{cellTOBillOne.S({0},{1},0,""{2}"");}}
                                                            catch(e){{ cellTOBillOne.D({0},{1},0,""{2}"");}}
                                                        }}
                                            ", col, row, val);
                                    }
                                }
                                else
                                {
                                    // An empty value writes an empty string with S when the cell
                                    // has no formula; when it has one, D with 0 is tried first,
                                    // falling back to S with an empty string.
                                    script.AppendFormat(@"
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
            catch (XmlException)
            {
                // Unparseable XML shows resource FP0126 and emits no save script.
                script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
                resultJS = script.ToString();
                return;
            }

            {
                // The target id is a new one, or the id of a stored report for the same template
                // and posted keywords as found by GetSameReportId.
                string reportId = GetReportId();
                if (HasSameReport(templateTypeId, year, month, deptname) != "false")
                {
                    reportId = GetSameReportId(templateTypeId, year, month, deptname);
                }
                // SetButton runs at the end of the cell statements, and the brace appended next
                // closes loadImortData from CreateScript.
                script.Append("SetButton();").Append("\r\n");
                if (opFlag.ToLower() == "importxml")
                {
                    script.Append("}").Append("\r\n");
                }
                script.Append("function ImportReportData()");
                script.Append("{").Append("\r\n");
                // The save step exports the control as Base64 with SaveBase64 and stops if the
                // export is empty.
                script.Append(" var BillData=GBill.FD(\"SaveBase64\", \"\");").Append("\r\n");
                script.Append(" if (BillData == \"\") return; ").Append("\r\n");
                // Upload receives the report name from the file name, importID as sessionId, an
                // empty action and the flag import, so it builds a new report through
                // CreateReport, flagged CllSaved and named after the file.
                script.Append(" var k = ReportPage.Upload(BillData, \"ReportData\", '" + HttpUtility.JavaScriptStringEncode(a) + "', '" + HttpUtility.JavaScriptStringEncode(templateTypeId) + "', '" + reportId + "', '" + CurrentSubSys.ToString() + "', '" + importID + "', \"\",\"import\",'" + HttpUtility.JavaScriptStringEncode(year) + "','" + HttpUtility.JavaScriptStringEncode(month) + "','" + HttpUtility.JavaScriptStringEncode(deptname) + "').value; ").Append("\r\n");
                script.Append("var flag=ReportPage.ExistReport(\"" + reportId + "\",\"ReportData\").value;").Append("\r\n");
                script.Append("var CurSheet = cellTOBillOne.GetCurSheet();").Append("\r\n");
                script.Append("var Rows = cellTOBillOne.GetRows(CurSheet) - 1;").Append("\r\n");
                script.Append("var Cols = cellTOBillOne.GetCols(CurSheet) - 1;").Append("\r\n");
                script.Append("var dataSource = StructReportDataModel();").Append("\r\n");
                // UpdateReportData then persists the DTOs parked by Upload and writes the
                // control's data model for the current sheet.
                script.Append("flag = ReportPage.UpdateReportData(\"" + reportId + "\",dataSource, Cols , Rows , CurSheet,\"\",\"" + UpdateId + "\").value;").Append("\r\n");
                script.Append("if(flag==true)").Append("\r\n");
                script.Append("{");
                script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0125\"),5);").Append("\r\n");
                script.Append(" window.returnValue=true;").Append("\r\n");
                script.Append("}").Append("\r\n");
                script.Append("else").Append("\r\n");
                script.Append("{").Append("\r\n");
                script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);").Append("\r\n");
                script.Append("}").Append("\r\n");
                script.Append("}").Append("\r\n");

                // If the document is already complete, loadImortData fills the control and
                // ImportReportData saves it at once; otherwise both run 3000 milliseconds after
                // the document completes.
                script.Append("if (document.readyState==\"complete\")").Append("\r\n");
                script.Append("{").Append("\r\n");
                script.Append("loadImortData();").Append("\r\n");
                script.Append("ImportReportData();").Append("\r\n");
                script.Append("}").Append("\r\n");
                script.Append("else").Append("\r\n");
                script.Append("{ ").Append("\r\n");
                script.Append("document.onreadystatechange = function()").Append("\r\n");
                script.Append("{").Append("\r\n");

                script.Append(" if (document.readyState == \"complete\")").Append("\r\n");
                script.Append("{").Append("\r\n");
                script.Append("window.setTimeout(function(){").Append("\r\n");
                script.Append("loadImortData();").Append("\r\n");

                script.Append("ImportReportData();").Append("\r\n");
                script.Append(" },3000)").Append("\r\n");
                script.Append("}").Append("\r\n");
                script.Append("}").Append("\r\n");
                script.Append("}").Append("\r\n");

                resultJS = script.ToString();
            }

        }
    }

    private void SetXml_New()
    {
        // Async counterpart of SetXml: the sizing and cell statements go inside
        // ImportXmlDataAsync, which is closed after SetButton. The runner calls
        // ImportXmlDataAsync, loadImortData and ImportReportData in that order, each only if it is
        // defined.
        string Cellname = string.Empty;
        var a = string.Empty;

        string[] cells;
        StringBuilder script = new StringBuilder();
        string year = HttpGetter.GetString("year", HttpGetter.HttpMethod.POST);
        string month = HttpGetter.GetString("month", HttpGetter.HttpMethod.POST);
        string deptname = HttpGetter.GetString("deptname", HttpGetter.HttpMethod.POST);
        if (UploadTemplate.FileContent.Length > 0 && opFlag.ToLower() == "importxml")
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;


            bool isZip = UploadTemplate.FileName.EndsWith(".zip");
            if (isZip)
            {
                a = UploadTemplate.FileName.Replace(".zip", string.Empty);
                ZipInputStream zip = new ZipInputStream(this.UploadTemplate.PostedFile.InputStream);
                ImportFileUnZipHelper helper = new ImportFileUnZipHelper(zip, ReportKeyWordsDataTypeDTO.String);
                var unzipInfo = helper.UnzipFileInfo;
                if (helper.GetUnZipFlag() == UnZipFlag.Begin)
                {
                    //unzip success,add default keyword and try to make flag be complete
                    addDefaultKeyWorlds(unzipInfo, year, month, deptname,"Y");
                    helper.SetFlagComplete();

                }
                if (helper.GetUnZipFlag() != UnZipFlag.Complete)
                {
                    script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0104\"),5);");
                    resultJS = script.ToString();
                    return;
                }
                string xmlfileKey = string.Format("_File_{0}", unzipInfo["_FileInfo_datafile"]);
                xml = unzipInfo[xmlfileKey];

                var keyWordList = helper.GetKeyWordListInDict();
                this.importID = Guid.NewGuid().ToString();
                string cacheKey = string.Format("tufo_reportimport_xml_{0}", importID);
                ICache cache = CacheManager.getMemoryCache(cacheKey);
                cache.Add(cacheKey, keyWordList.ToArray());
                CacheManager.SetMemoryCache(cacheKey, cache);

            }
            else
            {
                a = UploadTemplate.FileName.Replace(".xml", string.Empty);
                var bt = UploadTemplate.FileBytes;
                xml = Encoding.GetEncoding("gb2312").GetString(bt);
            }
            try
            {
                //XML转到小写
                xml = xml.ToLower();
                xmlDoc.LoadXml(xml);
                XmlElement root = xmlDoc.DocumentElement;
                XmlNode total = xmlDoc.SelectSingleNode("reportmodel/sheet/total");
                int orignalrow = 0, orignalcol = 0;
                // Opens ImportXmlDataAsync; the closing brace is appended after SetButton below.
                script.Append("async function ImportXmlDataAsync(){ ").Append("\r\n");
                if (total.Attributes["rows"] != null)
                {
                    if (int.TryParse(total.Attributes["rows"].Value, out orignalrow))
                    {
                        if (total.Attributes["cols"] != null)
                        {
                            int.TryParse(total.Attributes["cols"].Value, out orignalcol);
                            script.Append("await cellTOBillOne.SetRows(" + (orignalrow + 1) + ",0);");
                            script.Append("await cellTOBillOne.SetCols(" + (orignalcol + 1) + ",0);");
                        }
                    }
                }
                else
                {
                    // Returning here leaves resultJS empty, so the opened function is never
                    // emitted.
                    return;
                }
                int row = -1, col = -1;
                string val = string.Empty;
                decimal value;
                if (root.ChildNodes.Count > 0)
                {
                    foreach (XmlNode node in root.ChildNodes[0].ChildNodes)
                    {
                        if (node.Name.ToLower() != "total")
                        {
                            if (node.Attributes["row"] != null && node.Attributes["col"] != null)
                            {
                                int.TryParse(node.Attributes["row"].Value, out row);
                                int.TryParse(node.Attributes["col"].Value, out col);
                            }
                            if (row > 0 && col > 0)
                            {
                                val = node.InnerText.Trim();
                                val = val.Replace("\r", string.Empty);
                                val = val.Replace("\n", string.Empty);
                                val = HttpUtility.JavaScriptStringEncode(val);
                                val = val.Replace("#error", string.Empty);
                                val = val.Trim();
                                if (val.Length > 0)
                                {
                                    if (decimal.TryParse(val, out value))
                                    {
                                        //如果存在公式,则折算为加数据
                                        script.AppendFormat(@"
                                             _formulaText = await cellTOBillOne.GetFormula({0}, {1}, 0);
                                                        if (_formulaText == """") {{
                                                            try{{await cellTOBillOne.D({0},{1},0,""{2}"");}}
                                                            catch(e){{ await cellTOBillOne.S({0},{1},0,""{2}"");}} 
                                                        }}
                                                        else {{
                                                           try{{await cellTOBillOne.D({0},{1},0,""{2}"");}}
                                                            catch(e){{ await cellTOBillOne.S({0},{1},0,""{2}"");}}
                                                        }}
                                            ", col, row, val);
                                    }
                                    else
                                    {
                                        //如果存在公式,则折算为加数据
                                        script.AppendFormat(@"
                                             _formulaText = await cellTOBillOne.GetFormula({0}, {1}, 0);
                                                        if (_formulaText == """") {{
                                                            try{{await cellTOBillOne.S({0},{1},0,""{2}"");}}
                                                            catch(e){{ await cellTOBillOne.D({0},{1},0,""{2}"");}} 
                                                        }}
                                                        else {{
                                                           try{{await cellTOBillOne.S({0},{1},0,""{2}"");}}
                                                            catch(e){{ await cellTOBillOne.D({0},{1},0,""{2}"");}}
                                                        }}
                                            ", col, row, val);
                                    }
                                }
                                else
                                {
                                    script.AppendFormat(@"
                                             _formulaText = await cellTOBillOne.GetFormula({0}, {1}, 0);
                                                        if (_formulaText == """") {{
                                                            await cellTOBillOne.S({0},{1},0,""{2}"");
                                                        }}
                                                        else {{
                                                            try{{await cellTOBillOne.D({0},{1},0,""0"");}}
                                                            catch(e){{  await cellTOBillOne.S({0},{1},0,""{2}"");}}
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
                script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);");
                resultJS = script.ToString();
                return;
            }

            {
                string reportId = GetReportId();
                if (HasSameReport(templateTypeId, year, month, deptname) != "false")
                {
                    reportId = GetSameReportId(templateTypeId, year, month, deptname);
                }
                script.Append("SetButton();").Append("\r\n");
                script.Append("}").Append("\r\n");
                script.Append("async function ImportReportData()");
                script.Append("{").Append("\r\n");
                // The control export awaits FDMore and reads its value; an empty export ends the
                // save.
                script.Append(" var BillData=(await cellTOBillOne.FDMore(\"SaveBase64\", \"\")).value;").Append("\r\n");
                script.Append(" if (BillData == \"\") return; ").Append("\r\n");
                script.Append(" var k = ReportPage.Upload(BillData, \"ReportData\", '" + HttpUtility.JavaScriptStringEncode(a) + "', '" + HttpUtility.JavaScriptStringEncode(templateTypeId) + "', '" + reportId + "', '" + CurrentSubSys.ToString() + "', '" + importID + "', \"\",\"import\",'" + HttpUtility.JavaScriptStringEncode(year) + "','" + HttpUtility.JavaScriptStringEncode(month) + "','" + HttpUtility.JavaScriptStringEncode(deptname) + "').value; ").Append("\r\n");
                script.Append("var flag=ReportPage.ExistReport(\"" + reportId + "\",\"ReportData\").value;").Append("\r\n");
                script.Append("var CurSheet = await cellTOBillOne.GetCurSheet();").Append("\r\n");
                script.Append("var Rows = await cellTOBillOne.GetRows(CurSheet) - 1;").Append("\r\n");
                script.Append("var Cols = await cellTOBillOne.GetCols(CurSheet) - 1;").Append("\r\n");
                script.Append("var dataSource = await StructReportDataModel();").Append("\r\n");
                script.Append("flag = ReportPage.UpdateReportData(\"" + reportId + "\",dataSource, Cols , Rows , CurSheet,\"\",\"" + UpdateId + "\").value;").Append("\r\n");
                script.Append("if(flag==true)").Append("\r\n");
                script.Append("{");
                script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0125\"),5);").Append("\r\n");
                script.Append(" window.returnValue=true;").Append("\r\n");
                script.Append("}").Append("\r\n");
                script.Append("else").Append("\r\n");
                script.Append("{").Append("\r\n");
                script.Append("Talert(UIPGetResouce(\"FormReport\",\"FP0126\"),5);").Append("\r\n");
                script.Append("}").Append("\r\n");
                script.Append("}").Append("\r\n");

                script.Append("if (document.readyState==\"complete\")").Append("\r\n");
                script.Append("{").Append("\r\n");
                script.Append("if(typeof ImportXmlDataAsync != 'undefined') {ImportXmlDataAsync();}").Append("\r\n");
                script.Append("if(typeof loadImortData != 'undefined') {loadImortData();}").Append("\r\n");
                script.Append("if(typeof ImportReportData != 'undefined') {ImportReportData();}").Append("\r\n");
                script.Append("}").Append("\r\n");
                script.Append("else").Append("\r\n");
                script.Append("{ ").Append("\r\n");
                script.Append("document.onreadystatechange = async function()").Append("\r\n");
                script.Append("{").Append("\r\n");

                script.Append(" if (document.readyState == \"complete\")").Append("\r\n");
                script.Append("{").Append("\r\n");
                script.Append("window.setTimeout(async function(){").Append("\r\n");
                script.Append(" if(typeof ImportXmlDataAsync != 'undefined') {await ImportXmlDataAsync();}").Append("\r\n");
                script.Append(" if(typeof loadImortData != 'undefined') {await loadImortData();}").Append("\r\n");
                script.Append("if(typeof ImportReportData != 'undefined') { await ImportReportData();}").Append("\r\n");
                script.Append(" },3000)").Append("\r\n");
                script.Append("}").Append("\r\n");
                script.Append("}").Append("\r\n");
                script.Append("}").Append("\r\n");

                resultJS = script.ToString();
            }

        }
    }

    /// <summary>
    /// Stores the account's current year and period in startPeriod for InitSystemInfo and
    /// GetPeriodList.
    /// </summary>
    private void GetAccountYear()
    {
        startPeriod = PageCommon.GetAccountYear();
    }
    private void InitSystemInfo()
    {
        UFTable periodtable = new UFTable();
        // The enabled period arrives as year.period text, so N.M gives enableYear N and
        // enableMonth M; without a dot both stay -1.
        string perioStr = periodService.GetEnableYearAndPeriod();
        string[] Yearperid = perioStr.Split('.');
        if (Yearperid.Length > 1)
        {
            enableYear = Convert.ToInt32(Yearperid[0]);
            enableMonth = Convert.ToInt32(Yearperid[1]);
        }
        //因为可能当前期间大于已经启用的年月同时也大于启用的前四位数
        if (enableYear <= startPeriod.CurrentYear)
        {
            // If the enabled year is at or before the account's current year, both values move to
            // the current year and period; a later enabled year is kept, but its month still
            // becomes the current period.
            enableYear = startPeriod.CurrentYear;
            enableMonth = startPeriod.CurrentPeriod;
        }
        else
        {
            enableMonth = startPeriod.CurrentPeriod;
        }

        // YearTable keeps its empty initial table when the service returns null or a table without
        // data.
        periodtable = periodService.GetYears();
        if (periodtable != null)
        {
            if (periodtable.DataTable != null)
            {
                YearTable = periodtable.DataTable;
            }
        }
        // The as cast yields null when the service returns a list type other than List<PeriodDTO>.
        MonthDtoList = periodService.GetPeriodOnlyList(enableYear) as List<PeriodDTO>;
        curMonth = periodService.GetPeriod(CurrentUser.LoginDate).ToString();
        curYear = CurrentUser.LoginDate.Year.ToString();
        // A login year before the enabled year selects the enabled year and month; otherwise the
        // login date's year and period are used.
        if (Convert.ToInt32(curYear) < enableYear)
        {
            curYear = enableYear.ToString();
            curMonth = enableMonth.ToString();
        }
        else
        {
            curMonth = periodService.GetPeriod(CurrentUser.LoginDate).ToString();
            curYear = CurrentUser.LoginDate.Year.ToString();
        }
        this.companyName = GetCompanyName();
    }

    /// <summary>
    /// Returns CompanyName from the first row of the account table, or an empty string when there
    /// are no rows.
    /// </summary>
    private string GetCompanyName()
    {
        string companyName = string.Empty;
        UFTable table = _IAccount.GetModifyAccount();
        if (table.DataTable != null && table.DataTable.Rows.Count > 0)
        {
            companyName = table.DataTable.Rows[0]["CompanyName"].ToString();
            table.Clear();
        }
        return companyName;
    }
    /// <summary>
    /// Serializable pair of period code and period number, returned to client script by
    /// GetPeriodList.
    /// </summary>
    [Serializable]
    public class Item
    {
        public string Code = string.Empty;
        public int CurrentPeriod;
    }

    /// <summary>
    /// Lists the periods of the requested year for the client. For the enabled year, periods before
    /// the enabled month are left out, e.g. with enableMonth1 at 4 only periods 4 and later are
    /// returned; any other year returns every period the service lists.
    /// </summary>
    [AjaxMethod]
    public IList<Item> GetPeriodList(string year)
    {
        string perioStr = periodService.GetEnableYearAndPeriod();
        string[] Yearperid = perioStr.Split('.');
        int enableYear1 = -1;
        int enableMonth1 = -1;
        // Refreshes startPeriod before the enabled year is compared with it.
        this.GetAccountYear();
        if (Yearperid.Length > 1)
        {
            enableYear1 = Convert.ToInt32(Yearperid[0]);
            enableMonth1 = Convert.ToInt32(Yearperid[1]);
        }
        //因为可能当前期间大于已经启用的年月同时也大于启用的前四位数
        if (enableYear1 <= startPeriod.CurrentYear)
        {
            enableYear1 = startPeriod.CurrentYear;
            enableMonth1 = startPeriod.CurrentPeriod;
        }
        else
        {
            enableMonth1 = startPeriod.CurrentPeriod;
        }
        List<Item> list = new List<Item>();
        IList<PeriodDTO> mounthList = periodService.GetPeriodOnlyList(Convert.ToInt32(year));
        if (year == enableYear1.ToString() || enableYear1 == -1)
        {
            foreach (PeriodDTO period in mounthList)
            {
                if (period.CurrentPeriod >= enableMonth1)//如果和会计月的开始期间相同即是可以的
                {
                    Item item = new Item();
                    item.Code = period.Code;
                    item.CurrentPeriod = period.CurrentPeriod;
                    list.Add(item);
                }
            }
            return list;
        }
        else
        {
            foreach (PeriodDTO period in mounthList)
            {
                Item item = new Item();
                item.Code = period.Code;
                item.CurrentPeriod = period.CurrentPeriod;
                list.Add(item);
            }
            return list;
        }
    }
    [AjaxMethod]
    public string HasSameReport(string templateId, string year, string month, string deptName)
    {
        // Returns "false" or the name FormReportCommon builds from the keywords; callers compare
        // the result with the literal "false".
        string result = "false";
        //没有选择的时候使用当前期间，不然影响单据模式js中的比较
        if (periodService == null)
        {
            periodService = ServiceFactory.getService() as IPeriodService;
        }
        if (reportService == null)
        {
            reportService = ServiceFactory.getService() as IReportInterface;
        }
        // An empty year, month or department defaults to the login year, the login date's period
        // and the company name.
        if (year.Length <= 0)
        {
            year = CurrentUser.LoginDate.Year.ToString();
        }
        month = month.Length > 0 ? month : periodService.GetPeriod(CurrentUser.LoginDate).ToString();
        deptName = deptName.Length > 0 ? deptName : GetCompanyName();

        List<ReportKeyWordsDataDTO> keyList = new List<ReportKeyWordsDataDTO>();
        ReportKeyWordsDataDTO keyWord = new ReportKeyWordsDataDTO();
        keyWord.KeyName = "KeyYear";
        keyWord.KeyValue = year;
        keyWord.KeyDataType = ReportKeyWordsDataTypeDTO.String;
        keyList.Add(keyWord);

        keyWord = new ReportKeyWordsDataDTO();
        keyWord.KeyName = "KeyMonth";
        keyWord.KeyValue = month;
        keyWord.KeyDataType = ReportKeyWordsDataTypeDTO.String;
        keyList.Add(keyWord);

        keyWord = new ReportKeyWordsDataDTO();
        keyWord.KeyName = "KeyDeptName";
        keyWord.KeyValue = deptName;
        keyWord.KeyDataType = ReportKeyWordsDataTypeDTO.String;
        keyList.Add(keyWord);
        // The report service decides whether a report of this template already carries these three
        // keyword values.
        if (reportService.HasSameReport(templateId, keyList))
        {
            result = FormReportCommon.CreateKeyReportName(keyList);
        }
        return result;
    }
    /// <summary>
    /// Finds the id of a stored report for the template and keywords, or returns an empty string;
    /// unlike HasSameReport, it applies no defaults to empty values.
    /// </summary>
    [AjaxMethod]
    public string GetSameReportId(string templateId, string year, string month, string deptName)
    {
        if (periodService == null)
        {
            periodService = ServiceFactory.getService() as IPeriodService;
        }
        List<ReportKeyWordsDataDTO> keyList = new List<ReportKeyWordsDataDTO>();
        ReportKeyWordsDataDTO keyWord = new ReportKeyWordsDataDTO();
        keyWord.KeyName = "KeyYear";
        keyWord.KeyValue = year;
        keyWord.KeyDataType = ReportKeyWordsDataTypeDTO.String;
        keyList.Add(keyWord);

        keyWord = new ReportKeyWordsDataDTO();
        keyWord.KeyName = "KeyMonth";
        keyWord.KeyValue = month;
        keyWord.KeyDataType = ReportKeyWordsDataTypeDTO.String;
        keyList.Add(keyWord);

        keyWord = new ReportKeyWordsDataDTO();
        keyWord.KeyName = "KeyDeptName";
        keyWord.KeyValue = deptName;
        keyWord.KeyDataType = ReportKeyWordsDataTypeDTO.String;
        keyList.Add(keyWord);
        // SetKeyList may adjust the list for the template; a KeyProof item, if one is present, is
        // removed before querying.
        SetKeyList(keyList, templateId);

        ReportKeyWordsDataDTO keyProof = new ReportKeyWordsDataDTO();
        foreach (ReportKeyWordsDataDTO item in keyList)
        {
            if (string.Compare(item.KeyName, "KeyProof", StringComparison.OrdinalIgnoreCase) == 0)
            {
                keyProof = item;
                break;
            }
        }
        //由于字段&S并没有保存到关键字中，所以禁止了两个单据相同时，不允许再此导入
        keyList.Remove(keyProof);
        // If no KeyProof item existed, keyProof is a new object that is not in the list, and the
        // Remove above changes nothing.
        string reportId = string.Empty;
        Dictionary<string, ReportKeyWordsDataDTO> keyList1 = new Dictionary<string, ReportKeyWordsDataDTO>();
        foreach (ReportKeyWordsDataDTO item in keyList)
        {
            keyList1.Add(item.KeyName, item);
        }
        ReportTemplateBasicDTO theTemplateBasicDTO = templateService.GetTemplateBasicByID(templateId);
        // SetSubSys receives the template's subsystem before the query that filters by
        // CurrentSubSys.
        SetSubSys(theTemplateBasicDTO.SubSysId);
        // Quotes are doubled as in ImportReportData, and the first match supplies the id.
        string condition = "TemplateId='" + (templateId ?? string.Empty).Replace("'", "''") + "'";
        string keyWordQuery = _IReportInterface.CreateKeyQuery(keyList1);
        var reportlist = _IReportInterface.GetReportBasicByWhere(condition, keyWordQuery, CurrentSubSys);
        if (reportlist.Count > 0)
        {
            reportId = reportlist[0].ReportID;
        }
        return reportId;
    }
    /// <summary>
    /// Delegates to FormReportCommon.UpdateAll with the client's formula data and size.
    /// </summary>
    [AjaxMethod]
    public bool UpdateAll(string templateId, object[] result, int Cols, int Rows, int CurSheet, string theUpdateId)
    {
        FormReportCommon reportCommon = new FormReportCommon();
        return reportCommon.UpdateAll(templateId, result, Cols, Rows, CurSheet, theUpdateId);
    }

    /// <summary>
    /// Second half of a data save. It reads the five session entries parked by ImportReportData,
    /// CreateReport or UpdateReport, and returns false if any of the four DTO entries is missing.
    /// It creates the report when no stored record has its id, or otherwise updates it with flag
    /// CllSaved, and writes the client data model through FormReportCommon only on success. The
    /// keys are removed after the service calls, whether or not they succeeded.
    /// </summary>
    [AjaxMethod]
    public bool UpdateReportData(string reportId, object dataSource, int cols, int rows, int curSheet, string sheetName, string updateId)
    {
        ReportBasicDTO theReportBasicDTO = TPContext.Current.Session["_saveTUFOData_d_ReportBasicDTO"] as ReportBasicDTO;
        ReportFormatDTO theReportFormatDTO = TPContext.Current.Session["_saveTUFOData_d_ReportFormatDTO"] as ReportFormatDTO;
        List<ReportDataDTO> theReportDataDTOList = TPContext.Current.Session["_saveTUFOData_d_dataList"] as List<ReportDataDTO>;
        List<ReportKeyWordsDataDTO> theReportKeyWordsDataDTOList = TPContext.Current.Session["_saveTUFOData_d_keyWordsDataList"] as List<ReportKeyWordsDataDTO>;
        object objreportflag = TPContext.Current.Session["_saveTUFOData_d_ReportFlag"];

        if (theReportBasicDTO == null || theReportFormatDTO == null || theReportDataDTOList == null || theReportKeyWordsDataDTOList == null)
        {
            return false;
        }
        IReportInterface reportService = ServiceFactory.getService() as IReportInterface;
        bool returnValue = false;
        ReportBasicDTO newReportBasicDTO = null;
        if (theReportBasicDTO != null && !string.IsNullOrEmpty(theReportBasicDTO.ReportID))
        {
            newReportBasicDTO = reportService.GetReportBasicByID(theReportBasicDTO.ReportID);
        }
        if (newReportBasicDTO == null || string.IsNullOrEmpty(newReportBasicDTO.ReportID))
        {
            returnValue = reportService.CreateReport(theReportBasicDTO, theReportFormatDTO, theReportDataDTOList, theReportKeyWordsDataDTOList, theReportBasicDTO.ReportFlag);
        }
        else
        {
            theReportBasicDTO.ReportFlag = ReportFlagDTO.CllSaved;
            returnValue = reportService.UpdateReport(theReportBasicDTO, theReportFormatDTO, theReportDataDTOList, theReportKeyWordsDataDTOList);
        }
        if (returnValue)
        {
            FormReportCommon formReportCommon = new FormReportCommon();
            returnValue = formReportCommon.UpdateReportData(reportId, dataSource, cols, rows, curSheet, sheetName, updateId);
        }
        TPContext.Current.Session.Remove("_saveTUFOData_d_ReportBasicDTO");
        TPContext.Current.Session.Remove("_saveTUFOData_d_ReportFormatDTO");
        TPContext.Current.Session.Remove("_saveTUFOData_d_dataList");
        TPContext.Current.Session.Remove("_saveTUFOData_d_keyWordsDataList");
        TPContext.Current.Session.Remove("_saveTUFOData_d_ReportFlag");
        return returnValue;
    }

    /// <summary>
    /// Receives the control's Base64 contents. For reportdata it gathers keyword rows from the
    /// memory-cache entry named by sessionId, or from a session list under that key, and overlays
    /// the posted year, month and department. It then prepares an update when action is modify and
    /// a new report otherwise; for reporttemplate it prepares template records. It returns true
    /// unless an exception escapes.
    /// </summary>
    [AjaxMethod]
    public bool Upload(string BillData, string OperatorType, string reportName, string templateId, string reportId, string currentSubSysId, string sessionId, string action, string ImportFlag, string year, string month, string deptname)
    {
        var service = ServiceFactory.getService();
        IReportInterface iService = ServiceFactory.getService() as IReportInterface;

        // Convert.FromBase64String throws FormatException on malformed input.
        byte[] base64Bytes = Convert.FromBase64String(BillData);
        importFlag = ImportFlag;
        // Rows, Cols and curSheet come from request values and size the data or model rows built
        // by CreateReport, UpdateReport and ProcessTemplate; an empty updateId falls back to
        // reportId below.
        Rows = HttpGetter.GetInt("rows");
        Cols = HttpGetter.GetInt("cols");
        curSheet = HttpGetter.GetInt("curSheet");
        string updataId = HttpGetter.GetString("updateId");
        if (OperatorType.ToLower() == "reportdata")
        {
            string action1 = HttpGetter.GetString("action");
            List<ReportKeyWordsDataDTO> keyWordsDataList = new List<ReportKeyWordsDataDTO>();
            string cacheKey = string.Format("tufo_reportimport_xml_{0}", sessionId);
            ReportKeyWordsDataDTO[] keyWorlds = null;
            if (CacheManager.HasCache(cacheKey))
            {
                ICache cache = CacheManager.getMemoryCache(cacheKey);
                if (cache != null && cache.Contains(cacheKey))
                {
                    // Array Clone copies the array but shares the keyword objects; the cache entry
                    // is removed after reading.
                    keyWorlds = (cache[cacheKey].Clone() as ReportKeyWordsDataDTO[]);
                    foreach (var item in keyWorlds)
                    {
                        keyWordsDataList.Add(item);
                    }
                }
                CacheManager.RemoveCache(cacheKey);
            }
            else if (TPContext.Current.Session[sessionId] != null)
            {
                // The session list is used as it is, so the overlays below change the stored
                // objects too.
                keyWordsDataList = (List<ReportKeyWordsDataDTO>)TPContext.Current.Session[sessionId];
            }
            SetKeyListByTemplateID(keyWordsDataList, templateId);
            foreach (var item in keyWordsDataList)
            {
                // Names match ignoring case, and an empty posted value leaves the keyword
                // unchanged.
                if (string.Compare(item.KeyName, "keyyear", StringComparison.OrdinalIgnoreCase) == 0 && year.Length > 0)
                {
                    item.KeyValue = year;
                }
                if (string.Compare(item.KeyName, "keymonth", StringComparison.OrdinalIgnoreCase) == 0 && month.Length > 0)
                {
                    item.KeyValue = month;
                }
                if (string.Compare(item.KeyName, "KeyDeptName", StringComparison.OrdinalIgnoreCase) == 0 && deptname.Length > 0)
                {
                    item.KeyValue = deptname;
                }
            }
            ReportBasicDTO theReportDto1;
            if (string.Compare(action, "modify", StringComparison.OrdinalIgnoreCase) == 0)
            {
                // For modify, the template id comes from the stored report rather than from the
                // caller.
                theReportDto1 = iService.GetReportBasicByID(reportId);
                templateId = theReportDto1.TemplateId;
            }
            if (updataId.Length < 1)
            {
                updataId = reportId;
            }
            if (string.Compare(action, "modify", StringComparison.OrdinalIgnoreCase) == 0)
            {
                UpdateReport(reportId, updataId, base64Bytes, keyWordsDataList);
            }
            else
            {
                CreateReport(reportId, templateId, reportName, updataId, keyWordsDataList, base64Bytes);
            }
        }
        else if (OperatorType.ToLower() == "reporttemplate")
        {
            ProcessTemplate(templateId, sessionId, base64Bytes);
        }
        return true;
    }

    /// <summary>
    /// Prepares template records from the control's bytes. It stamps the update id, date and user
    /// on the stored template, builds empty formula rows and model rows sized by Rows and Cols, and
    /// puts the bytes into both format fields. Everything is parked under template session keys,
    /// and an operation log entry is written with the template's code, name and menu code.
    /// </summary>
    private void ProcessTemplate(string templateId, string updateID, byte[] bt)
    {
        var service1 = ServiceFactory.getService();
        IOperationLogService service = ServiceFactory.getService() as IOperationLogService;

        string templateIdRetrieve = templateId;
        ReportTemplateFormulasDTO theTemplateFormula = new ReportTemplateFormulasDTO();
        List<ReportTemplateFormulasDTO> theTemplateFormulaList = new List<ReportTemplateFormulasDTO>();
        ReportTemplateModelDTO theReportTemplateModelDTO = new ReportTemplateModelDTO();
        List<ReportTemplateModelDTO> theTemplateModelList = new List<ReportTemplateModelDTO>();
        ITemplateInterface theTemplateService = ServiceFactory.getService() as ITemplateInterface;
        FormReportCommon Common = new FormReportCommon();
        ReportTemplateBasicDTO basicTemplate = theTemplateService.GetTemplateBasicByID(templateIdRetrieve);
        basicTemplate.UpdateID = updateID;
        basicTemplate.UpdateDate = CurrentUser.LoginDate;
        basicTemplate.Updater = CurrentUser.PersonName;
        string str = string.Empty;
        string stylestr = string.Empty;
        // The curSheet field set by Upload is overwritten here and used as the loop counter.
        curSheet = 0;
        for (; curSheet < totalSheet; curSheet++)
        {
            str = string.Empty;
            theTemplateFormula = new ReportTemplateFormulasDTO();
            theTemplateFormula.FormulaText = str;
            theTemplateFormula.TemplateID = templateIdRetrieve;
            theTemplateFormula.Sheet = curSheet;
            theTemplateFormula.UpdateID = updateID;
            theTemplateFormula.SheetName = string.Empty;

            theTemplateFormulaList.Add(theTemplateFormula);

            stylestr = string.Empty;
            theReportTemplateModelDTO = new ReportTemplateModelDTO();
            theReportTemplateModelDTO.Rows = Rows;
            theReportTemplateModelDTO.Cols = Cols;
            theReportTemplateModelDTO.Sheet = curSheet;
            theReportTemplateModelDTO.TemplateStyle = stylestr;
            theReportTemplateModelDTO.TemplateID = templateIdRetrieve;
            theReportTemplateModelDTO.UpdateID = updateID;
            theReportTemplateModelDTO.SheetName = string.Empty;

            theTemplateModelList.Add(theReportTemplateModelDTO);
        }
        ReportTemplateFormatDTO theTemplateFormatDTO = new ReportTemplateFormatDTO();
        theTemplateFormatDTO.TemplateID = templateIdRetrieve;
        theTemplateFormatDTO.TemplateData = bt;
        theTemplateFormatDTO.TemplateBilloneData = bt;
        theTemplateFormatDTO.UpdateID = updateID;
        TPContext.Current.Session["_saveTUFOData_basicDTO"] = basicTemplate;
        TPContext.Current.Session["_saveTUFOData_ReportTemplateFormatDTO"] = theTemplateFormatDTO;
        TPContext.Current.Session["_saveTUFOData_formulaList"] = theTemplateFormulaList;
        TPContext.Current.Session["_saveTUFOData_modelList"] = theTemplateModelList;
        service.AddLog(BringType.N, "FIR01", "Edit", "修改T-UFO模板" + basicTemplate.Code, Status.Success, basicTemplate.MenuCode, "修改T-UFO模板" + basicTemplate.Name);
    }
    /// <summary>
    /// Prepares a new report from the control's bytes and parks it in session for UpdateReportData.
    /// </summary>
    private void CreateReport(string reportId, string templateId, string reportName, string updateID, List<ReportKeyWordsDataDTO> keyWordsDataList, byte[] bt)
    {
        List<ReportKeyWordsDataDTO> keys = keyWordsDataList;
        ITemplateInterface templateService = ServiceFactory.getService() as ITemplateInterface;
        ReportTemplateBasicDTO templateBasic = templateService.GetTemplateBasicByID(templateId);
        //重新调整报表名称和模板名称一致
        if (importFlag.Length < 1 || reportName.Length < 1)
        {
            // The template name replaces the report name when importFlag or reportName is empty;
            // SetXml passes import and the file name, so imported reports keep the file's name.
            reportName = templateBasic.Name;
        }
        var service = ServiceFactory.getService();
        try
        {
            ReportBasicDTO basicReport = new ReportBasicDTO();
            basicReport.ReportID = reportId;
            // Only the import flag, compared ignoring case, gives CllSaved; any other flag gives
            // Temporary.
            if (importFlag.Length > 0 && importFlag.ToLower() == "import")
            {
                basicReport.ReportFlag = ReportFlagDTO.CllSaved;
            }
            else
            {
                basicReport.ReportFlag = ReportFlagDTO.Temporary;
            }
            basicReport.TemplateId = templateId;
            basicReport.TypeID = string.Empty;
            basicReport.UpdateDate = DateTime.MaxValue;
            basicReport.Updater = string.Empty;
            basicReport.CreateDate = CurrentUser.LoginDate;
            basicReport.Createor = CurrentUser.PersonName;
            basicReport.ReportName = reportName;
            basicReport.UpdateID = updateID;
            // The report code and subsystem come from the template.
            basicReport.ReportCode = templateBasic.Code;
            basicReport.SubSysId = templateBasic.SubSysId;

            List<ReportDataDTO> dataList = new List<ReportDataDTO>();

            for (var cSheet = 0; cSheet < totalSheet; cSheet++)
            {
                var s = string.Empty;
                ReportDataDTO theReportDataDTO = new ReportDataDTO();
                theReportDataDTO.ReportID = reportId;
                theReportDataDTO.TemplateChanged = TemplateChangeFlagDTO.NoChanged;
                theReportDataDTO.TemplateId = templateId;
                theReportDataDTO.ReportData = s;
                theReportDataDTO.UpdateID = updateID;
                theReportDataDTO.Cols = Cols;
                theReportDataDTO.Rows = Rows;
                theReportDataDTO.Sheet = cSheet;
                theReportDataDTO.SheetName = string.Empty;
                dataList.Add(theReportDataDTO);
            }

            ReportFormatDTO reportFormats = new ReportFormatDTO();
            reportFormats.ReportID = reportId;
            reportFormats.FormatData = bt;
            reportFormats.UpdateID = updateID;
            // An empty keyword list gets KeyYear and KeyMonth from the login date; keys is the
            // caller's list, so the additions are visible there too.
            if (keys.Count < 1)
            {
                ReportKeyWordsDataDTO keyword = new ReportKeyWordsDataDTO();
                keyword.ID = reportId;
                keyword.KeyDataType = ReportKeyWordsDataTypeDTO.String;
                keyword.KeyName = "KeyYear";
                keyword.KeyValue = CurrentUser.LoginDate.Year.ToString();
                keys.Add(keyword);

                keyword = new ReportKeyWordsDataDTO();
                keyword.ID = reportId;
                keyword.KeyDataType = ReportKeyWordsDataTypeDTO.String;
                keyword.KeyName = "KeyMonth";
                keyword.KeyValue = periodService.GetPeriod(CurrentUser.LoginDate).ToString();
                keys.Add(keyword);
            }
            // SetKeyListByTemplateID adjusts the list for the template before every item is
            // stamped with the report id and the String type.
            SetKeyListByTemplateID(keys, templateId);
            foreach (var item in keys)
            {
                item.ID = reportId;
                item.KeyDataType = ReportKeyWordsDataTypeDTO.String;
            }
            // These are the same session keys ImportReportData uses, read later by
            // UpdateReportData.
            TPContext.Current.Session["_saveTUFOData_d_ReportBasicDTO"] = basicReport;
            TPContext.Current.Session["_saveTUFOData_d_ReportFormatDTO"] = reportFormats;
            TPContext.Current.Session["_saveTUFOData_d_dataList"] = dataList;
            TPContext.Current.Session["_saveTUFOData_d_keyWordsDataList"] = keys;
            TPContext.Current.Session["_saveTUFOData_d_ReportFlag"] = basicReport.ReportFlag;
        }
        catch (Exception)
        {
            throw;
        }
    }
    /// <summary>
    /// Prepares an update of a stored report. It stamps the update id, date and user, rebuilds one
    /// data row per sheet sized by Rows and Cols, and replaces the format bytes, or creates a
    /// format row when none is stored. Everything is parked under the report session keys.
    /// </summary>
    private void UpdateReport(string reportId, string updateID, byte[] bt, List<ReportKeyWordsDataDTO> keyWordsDataList)
    {
        try
        {
            IReportInterface iReportService = ServiceFactory.getService() as IReportInterface;
            ReportBasicDTO theReportBasicDTO = iReportService.GetReportBasicByID(reportId);
            theReportBasicDTO.UpdateID = updateID;
            theReportBasicDTO.UpdateDate = CurrentUser.LoginDate;
            theReportBasicDTO.Updater = CurrentUser.PersonName;
            var s = string.Empty;

            ReportDataDTO dataTemp = new ReportDataDTO();
            List<ReportDataDTO> dataList = new List<ReportDataDTO>();
            for (int cSheet = 0; cSheet < totalSheet; cSheet++)
            {
                dataTemp = new ReportDataDTO();
                dataTemp.Cols = Cols;
                dataTemp.Rows = Rows;
                s = string.Empty;
                dataTemp.ReportData = s;
                dataTemp.ReportID = reportId;
                dataTemp.Sheet = cSheet;
                dataTemp.SheetName = string.Empty;
                dataTemp.TemplateId = theReportBasicDTO.TemplateId;
                dataTemp.TemplateChanged = TemplateChangeFlagDTO.NoChanged;
                dataTemp.UpdateID = updateID;

                dataList.Add(dataTemp);
            }
            ReportFormatDTO theTemplatereportFormat = iReportService.GetReportFormatByID(reportId);
            //用户可能手动删除报表格式，所以为空的时候需要重新创建
            if (theTemplatereportFormat == null)
            {
                // A newly created format row takes the stored report's id.
                theTemplatereportFormat = new ReportFormatDTO();
                theTemplatereportFormat.FormatData = bt;
                theTemplatereportFormat.ReportID = theReportBasicDTO.ReportID;
            }
            else
            {
                theTemplatereportFormat.FormatData = bt;
            }
            theTemplatereportFormat.UpdateID = updateID;
            // A null keyword list becomes an empty one before SetKeyListByTemplateID.
            if (keyWordsDataList == null)
            {
                keyWordsDataList = new List<ReportKeyWordsDataDTO>();
            }
            SetKeyListByTemplateID(keyWordsDataList, theReportBasicDTO.TemplateId);
            foreach (var item in keyWordsDataList)
            {
                if (theReportBasicDTO.ReportFlag == ReportFlagDTO.CllDateSaved && string.Compare(item.KeyName.ToLower(), "KeyDeptName", StringComparison.OrdinalIgnoreCase) == 0) //如果是cll模式单独设置关键字：由于是CLL文件包，所以无法获取公司名
                {
                    item.KeyValue = GetResourceName("FPTool0063"); //未知单位
                }
                // Every keyword is stamped with the report id and the String type.
                item.ID = reportId;
                item.KeyDataType = ReportKeyWordsDataTypeDTO.String;
            }
            // Because this record came from the store, UpdateReportData normally finds it and
            // takes its update branch.
            TPContext.Current.Session["_saveTUFOData_d_ReportBasicDTO"] = theReportBasicDTO;
            TPContext.Current.Session["_saveTUFOData_d_ReportFormatDTO"] = theTemplatereportFormat;
            TPContext.Current.Session["_saveTUFOData_d_dataList"] = dataList;
            TPContext.Current.Session["_saveTUFOData_d_keyWordsDataList"] = keyWordsDataList;
            TPContext.Current.Session["_saveTUFOData_d_ReportFlag"] = theReportBasicDTO.ReportFlag;
        }
        catch (Exception)
        {
            throw;
        }
    }
}
