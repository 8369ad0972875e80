/*
 * Imports an uploaded Excel file into the voucher or archive type named by VoucherName and then
 * shows the caller a log of the results. Page_Load sets the titles and shows the import options
 * that apply to that voucher name. ButtImport_Click checks and uploads the file, then takes one of
 * two paths. Inventory and Partner go through two layers of SQL temp tables under a mutex. Every
 * other name is turned into DTOs and inserted. Both paths then sync data, cache the logs for the
 * log dialog, open that dialog in the browser and write an operation log entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Microsoft.Win32;
using System.IO;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.DataAccess;
using Ufida.T.EAP.Exceptions;
using Ufida.T.EAP.MetaRT;
using Ufida.T.EAP.DTS.Interface;
using Ufida.T.EAP.DTS.DTO;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Core;
using Ufida.T.EAP.Utils;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.BAP.Web.ImportExport;
using System.Data.SqlClient;
using Ufida.T.EAP.UIP;

using Ufida.T.EAP.UIP.Base;
using Ufida.T.EAP.CommonDTO;
// using Ufida.T.EAP.DTO; nothing here uses it, and in the one-assembly build that namespace would hide the class Ufida.T.EAP.Domains.DTO
using Ufida.T.EAP.Utils.Security;
using Ufida.T.AA.DTO;
using Ufida.T.AA.Interface;
using Ufida.T.EAP.DTOAndExcelTransfer;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.Interface;
using Ufida.T.UIP;
using Ufida.T.EAP.DataStruct.Model;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.BAP.Base;
using FileHelper = Ufida.T.EAP.Utils.FileHelper; // the namespace of the upload helpers, which using Ufida.T.EAP.Utils does not bring in

/// <summary>
/// A Web Forms user control; the protected control fields are the controls declared with the same
/// IDs in its markup.
/// </summary>
public class CommonPage_DTS_InitializationImport :
    System.Web.UI.UserControl
{
    protected System.Web.UI.WebControls.Label LabelTitle;
    protected System.Web.UI.WebControls.Label LabelContent;
    protected System.Web.UI.WebControls.FileUpload FileUpload1;
    protected System.Web.UI.WebControls.Button ButtImport;
    protected System.Web.UI.WebControls.Label lbAutoCode;
    protected System.Web.UI.WebControls.RadioButton rbtnDataCode;
    protected System.Web.UI.WebControls.RadioButton rbtnNewCode;
    protected System.Web.UI.WebControls.Label lbNoArchives;
    protected System.Web.UI.WebControls.RadioButton btnVouClear;
    protected System.Web.UI.WebControls.RadioButton btnVouNotImport;
    protected System.Web.UI.WebControls.CheckBox chkImportMsg;
    protected System.Web.UI.WebControls.CheckBox checkbox;
    protected System.Web.UI.WebControls.CheckBox chkExtractFreeItems;
    protected System.Web.UI.WebControls.Label LabelMessage;
    /// <summary>
    /// Set on each load to the application root's Templates folder.
    /// </summary>
    private string path;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }

    protected HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }

    public string Title
    {
        get
        {
            return this.LabelTitle.Text;
        }
        set
        {
            this.LabelTitle.Text = value;
        }
    }

    /// <summary>
    /// Read only when non-empty, as the argument filling the page title and content format strings
    /// in Page_Load.
    /// </summary>
    public string VoucherTitle
    {
        get
        {
            return this._VoucherTitle;
        }
        set
        {
            this._VoucherTitle = value;
        }
    }

    /// <summary>
    /// Backed by strVoucherTitle. Page_Load uses it to pick the special titles and visible options,
    /// and ButtImport_Click passes it to the import services as the voucher name.
    /// </summary>
    public string VoucherName
    {
        get
        {
            return strVoucherTitle;
        }
        set
        {
            strVoucherTitle = value;
        }
    }

    /// <summary>
    /// 清除标识
    /// </summary>
    public bool IsClear
    {
        // Defaults to true and is passed to TransferExcelToDTOS on the DTO path; the
        // Inventory/Partner path reads its own flag from the query string instead.
        get { return isClear; }
        set { isClear = value; }
    }
    /// <summary>
    /// Resolved once per control instance; a service that doesn't implement the interface gives
    /// null through the as casts.
    /// </summary>
    private IVoucherService voucherInfoService = ServiceFactory.getService() as IVoucherService;
    private IDTS dts = ServiceFactory.getService() as IDTS;
    /// <summary>
    /// This one uses a direct cast, so a non-matching service throws InvalidCastException when the
    /// control is constructed.
    /// </summary>
    private Ufida.T.SM.CommonInterface.IOperationLogService oprtLog = (Ufida.T.SM.CommonInterface.IOperationLogService)ServiceFactory.getService();
    private IInventoryService iInventoryService = ServiceFactory.getService() as IInventoryService;
    string strVoucherTitle = string.Empty;
    string _VoucherTitle = string.Empty;
    private bool isClear = true;
    /// <summary>
    /// The cache group under which the click handler stores the operate logs and the log file name.
    /// </summary>
    private const string cacheNameKey = "importlogs";
    private const string _cacheDataKey = "importData";
    
    public string ThemeName
    {
        get
        {
            // Falls back to "Ufida" when the session holds no skin.
            if (TPContext.Current.Session["Skin"] != null)
            {
                return TPContext.Current.Session["Skin"].ToString();
            }
            else
            {
                return "Ufida";
            }
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        path = Request.MapPath("~") + "\\Templates";
        // Both resources are format strings whose placeholder takes the voucher's display name.
        string title = ResourceHelper.GetResourceValue("Account", "Account1129");
        string content = ResourceHelper.GetResourceValue("Account", "Account1138");
        if (!string.IsNullOrEmpty(VoucherTitle))
        {
            this.Page.Header.Title = string.Format(title, VoucherTitle);
            this.LabelContent.Text = string.Format(content, VoucherTitle);
        }
        //这里是特殊处理
        string periodBegin = ResourceHelper.GetResourceValue("Account", "Account2070");
        string accountAuxBegin = ResourceHelper.GetResourceValue("Account", "Account2071");
        string accountAuxBeginDetail = ResourceHelper.GetResourceValue("Account", "Account2072");
        // These three names run after the VoucherTitle block, so their title, header and content
        // replace the ones set from VoucherTitle.
        if (VoucherName == "AccountPeriodBegin")
        {
            this.LabelTitle.Text = ResourceHelper.GetResourceValue("Account", "Account1141");
            this.Page.Header.Title = string.Format(title, periodBegin);
            this.LabelContent.Text = string.Format(content, periodBegin);

        }
        else if (VoucherName == "AccountAuxPeriodBegin")
        {
            this.LabelTitle.Text = ResourceHelper.GetResourceValue("Account", "Account1141");
            this.Page.Header.Title = string.Format(title, accountAuxBegin);
            this.LabelContent.Text = string.Format(content, accountAuxBegin);
        }
        else if (VoucherName == "AccountAuxPeriodBeginDetail")
        {
            this.LabelTitle.Text = ResourceHelper.GetResourceValue("Account", "Account1141");
            this.Page.Header.Title = string.Format(title, accountAuxBeginDetail);
            this.LabelContent.Text = string.Format(content, accountAuxBeginDetail);
        }
        // Only Inventory shows the override-records box and the extract-free-items box, and the
        // latter is disabled while free items aren't in use.
        if (!string.IsNullOrEmpty(VoucherName) && VoucherName == "Inventory")
        {
            checkbox.Visible = true;
            chkExtractFreeItems.Visible = true;
            if (!iInventoryService.IsStartUseFreeItems())
                this.chkExtractFreeItems.Enabled = false;
        }
        else
        {
            checkbox.Visible = false;
            chkExtractFreeItems.Visible = false;
        }

        // These four names show the archive-code and message options that the DTO path later
        // copies into each row; for other names the visibility is left untouched.
        if (VoucherName == "PurchaseArrivalPeriodStart" || VoucherName == "OrigSaleDelivery" || VoucherName == "PSPurchaseReceiveVoucher" || VoucherName == "PSSaleDispatchVoucher")
        {
            this.lbAutoCode.Visible = true;
            this.rbtnDataCode.Visible = true;
            this.rbtnNewCode.Visible = true;
            this.lbNoArchives.Visible = true;
            this.btnVouClear.Visible = true;
            this.btnVouNotImport.Visible = true;
            this.chkImportMsg.Visible = true;
        }

        SetControlsStyle();
    }

    private void SetControlsStyle()
    {
    }

    /// <summary>
    /// If this handler returns early, nothing is cached, no dialog opens and no operation log is
    /// written; the user only sees a Talert message.
    /// </summary>
    protected void ButtImport_Click(object sender, EventArgs e)
    {
        string filename = this.FileUpload1.FileName;
        try
        {
            // A name that GetCleanFileName rejects by throwing gets the generic wrong-type alert.
            filename = RequestChecker.GetCleanFileName(filename);
        }
        catch (Exception)
        {
            Response.Write("<script>top.window.Talert('" + ResourceHelper.GetResourceValue("UA", "ClientTip_Common_WrongType") + "',5);</script>");
            return;
        }
        // The check ignores case through ToUpper, so "data.Xlsx" passes while "data.csv" is
        // refused.
        if (!(filename.ToUpper().EndsWith(".XLS") || filename.ToUpper().EndsWith(".XLSX")))
        {
            Response.Write("<script>top.window.Talert('请选择excel文件',5);</script>");
            Response.Flush();
            return;
        }

        string _voucherName = strVoucherTitle;
        // The upload result is the stored file's path, and every later step reads the Excel data
        // from that path.
        FileHelper.UploadParam uploadParam = FileHelper.UploadParam.BuildUploadParamWithTimeSpan(filename, this.FileUpload1.FileContent, FileHelper.UploadPosition.CacheOrTemp);

        string uploadResult = FileHelper.TPlusFileHelper.Upload(uploadParam);
        string _filename = uploadResult;

        List<OperateLogs> logs = new List<OperateLogs>();

        string logFile = string.Empty;
        OperateLogs log = null;

        // Any exception not handled further in shows the generic alert and skips the sync, the
        // caching and the dialog.
        try
        {
        ImportExportService ieService = new ImportExportService();
        VoucherType voucherType = ieService.GetRecordType(_voucherName);
        // The record type and voucher metadata are looked up once and used by both import paths.
        var voucherInfo = ieService.GetDetaMeta(_voucherName, voucherType);

        // billSerialNum is null, so lockString concatenates to "SYS9102" for every Inventory or
        // Partner import, and the mutex is told apart only by the raw URL.
        string billTypeID = "SYS9102";
        string billSerialNum = null;

        if (_voucherName == "Inventory" || _voucherName == "Partner")
        {
            ImportAndExport importExport = ImportExportFactory.GetImportExportService(voucherType, _voucherName);
            bool isClear = true;
            // A missing or empty IsClear keeps true, "false" gives false, and a value
            // Convert.ToBoolean rejects such as "yes" is swallowed and also keeps true.
            if (Request.QueryString["IsClear"] + string.Empty != string.Empty)
            {
                try
                {
                    isClear = Convert.ToBoolean(Request.QueryString["IsClear"]);
                }
                catch { }
            }
            string lockString = billTypeID + billSerialNum;

            // The mutex is registered before any temp table exists, and the outer finally cancels
            // it with the same URL and key even on early returns.
            MutextManager.RegisterMutex(Request.RawUrl, lockString);
            try
            {

            // The empty defaults matter when the first layer fails: the second map then stays
            // empty, so the finally block below skips dropping it.
            Dictionary<string, Dictionary<string, object>> firstDataSet = new Dictionary<string, Dictionary<string, object>>();
            Dictionary<string, Dictionary<string, object>> secondDataSet = new Dictionary<string, Dictionary<string, object>>();

            Dictionary<string, string> firstTableMap = new Dictionary<string, string>();
            Dictionary<string, string> secondTableMap = new Dictionary<string, string>();
            Dictionary<string, string> firstTempTableMap = new Dictionary<string, string>();
            Dictionary<string, string> secondTempTableMap = new Dictionary<string, string>();

            Dictionary<string, List<SqlBulkCopyColumnMapping>> firstColumnMap = new Dictionary<string, List<SqlBulkCopyColumnMapping>>();
            Dictionary<string, List<SqlBulkCopyColumnMapping>> secondColumnMap = new Dictionary<string, List<SqlBulkCopyColumnMapping>>();

     
                try
                {
                    // First layer: create the temp tables with their bulk-copy column maps, then
                    // load the Excel rows into them.
                    firstTempTableMap = importExport.CreateTempTable(voucherInfo, _filename, (int)voucherType, out firstDataSet, out firstTableMap, out firstColumnMap);
                    importExport.ExcelToTempTable(voucherInfo, _filename, firstTempTableMap, firstColumnMap);
                }
                catch (Exception ex)
                {
                    // A template error is shown with its own message; any other failure gets the
                    // generic wrong-type alert.
                    if (ex.Message.Contains("模板不正确:"))
                    {
                        Response.Write("<script>top.window.Talert('" + ex.Message + "',5);</script>");
                        return;
                    }
                    else
                    {
                        Response.Write("<script>top.window.Talert('" + ResourceHelper.GetResourceValue("UA", "ClientTip_Common_WrongType") + "',5);</script>");
                        return;
                    }
                }

                try
                {

                    BaseIOData baseData = new BaseIOData();
                    // extractFreeItem is always passed as true, separately from the user's
                    // free-item choice passed as the last argument.
                    bool overrideRecords = this.checkbox.Checked;
                    bool extractFreeItem = true;

                    // This first-layer log is kept as the result only when rows failed; otherwise
                    // the import call replaces it.
                    log = baseData.GennerateLogsForFirtTableLayer(_voucherName, firstTempTableMap);

                    IImportExport dataservice = ServiceFactory.getService() as IImportExport;
                    // Looks up the first-layer table by voucher name; a missing key throws
                    // KeyNotFoundException and falls to the generic alert below.
                    int failCount = dataservice.GetImportFailedCount(firstTempTableMap[_voucherName]);

                    // Data is imported only when no row failed the first layer. Otherwise the
                    // failure log comes from the first-layer tables and nothing is written to the
                    // target data.
                    if (failCount == 0)
                    {
                        secondTempTableMap = importExport.CreateSecondLayerTempTable(voucherInfo, _filename, (int)voucherType, out secondDataSet, out secondTableMap, out secondColumnMap);

                        importExport.TempTableToSecondLayerTempTable(voucherInfo, firstTempTableMap, secondTempTableMap, _voucherName, _voucherName, firstColumnMap, secondColumnMap); //生成第二层临时表;

                        // With the override box checked, existing records are overwritten instead
                        // of the plain import path being used.
                        if (overrideRecords)
                        {
                            log = baseData.ImportDataWithOverRecords(_voucherName, secondTempTableMap, secondDataSet, secondTableMap, isClear, extractFreeItem, this.chkExtractFreeItems.Checked);
                        }
                        else
                        {
                            log = baseData.ImportData(_voucherName, secondTempTableMap, secondDataSet, secondTableMap, isClear, extractFreeItem, this.chkExtractFreeItems.Checked);
                        }

                        logFile = importExport.GenerateFailLogNew(secondTempTableMap, voucherType, voucherInfo, log);

                    }
                    else
                    {
                        logFile = importExport.GenerateFailLogForVarcharTempTable(firstTempTableMap, voucherType, voucherInfo, log);
                    }

                }
                catch (Exception ex)
                {
                    Response.Write("<script>top.window.Talert('" + ResourceHelper.GetResourceValue("UA", "ClientTip_Common_WrongType") + "',5);</script>");
                    return;
                }
                finally
                {

                    // Runs even when the catch returns, so both temp-table sets are dropped; an
                    // empty map means that layer was never created.
                    if (firstTempTableMap.Count != 0) importExport.DropTempTable(firstTempTableMap);
                    if (secondTempTableMap.Count != 0) importExport.DropTempTable(secondTempTableMap);
                }

              if (File.Exists(_filename))
              {
                File.Delete(_filename);
              }

              //添加单据名称到操作日志
              if (voucherInfo != null)
              {
                  // Copies the voucher's Title from the metadata onto the log so the operation log
                  // shows the document name.
                  object titleValue = voucherInfo.GetFieldValue("Title");
                  if (titleValue != null)
                  {
                      log.Title = titleValue.ToString();
                  }              
              }

            }
            finally
            {
              MutextManager.CancelMutex(Request.RawUrl, lockString);
            }
            
        }
        else
        {
            VoucherType recordType = ieService.GetRecordType(_voucherName);
            
            // The DTO path asks the factory with an empty name, unlike the Inventory/Partner path.
            ImportAndExport importExport = ImportExportFactory.GetImportExportService(recordType, "");
            try
            {
                // The returned list ends with an OperateLogs entry after the data DTOs, which is
                // why the loop and the cast below treat the last index apart.
                IList dtos = importExport.TransferExcelToDTOS(voucherInfo, _filename, this.isClear, recordType);
                if (VoucherName == "PurchaseArrivalPeriodStart" || VoucherName == "OrigSaleDelivery" || VoucherName == "PSPurchaseReceiveVoucher" || VoucherName == "PSSaleDispatchVoucher")
                {
                    bool clearFlag = this.btnVouClear.Checked;             //清除无档案编号数据
                    bool newClassFlag = this.rbtnNewCode.Checked;          //生成新档案编号
                    bool sendMsg = this.chkImportMsg.Checked;
                    // Stops before the last element, the log entry. With five elements, indices 0
                    // to 3 get the four flags.
                    for (int i = 0; i < dtos.Count - 1; i++)
                    {
                        ((DTO)dtos[i]).SetFieldValue("IsAutoNewCode", newClassFlag);
                        ((DTO)dtos[i]).SetFieldValue("IsClear", clearFlag);
                        ((DTO)dtos[i]).SetFieldValue("IsNewInsert", false);
                        ((DTO)dtos[i]).SetFieldValue("IsSendMsg", sendMsg);
                    }
                }
                // The uploaded file is deleted once the DTOs are built, before the insert runs.
                File.Delete(_filename);
                Boolean isImportStopped = true;
                OperateLogs operateLog = (OperateLogs)dtos[dtos.Count - 1];
                log = InsertData(voucherInfo, _voucherName, dtos, isImportStopped); 
                // A failure log file is produced only when the insert returned a log with entries.
                if (log != null && log.Count > 0)
                {
                    logFile = importExport.GenerateFailLog(log, voucherType, voucherInfo);
                }
            }
            catch (Exception ex)
            {
                Response.Write("<script>top.window.Talert('" + ResourceHelper.GetResourceValue("UA", "ClientTip_Common_WrongType") + "',5);</script>");
                return;
            }
        }
        // Runs after either path succeeds, before the logs are cached.
        ISyncDataCommonService basicArchiveService = ServiceFactory.getService() as ISyncDataCommonService;
        basicArchiveService.SyncDataForImport(_voucherName);
        if (log != null)
        {
            logs.Add(log);
        }

        }
        catch (Exception ex)
        {
            Response.Write("<script>top.window.Talert('" + ResourceHelper.GetResourceValue("UA", "ClientTip_Common_WrongType") + "',5);</script>");
            return;
        }

        // A BasePage instance is created only to reach SetCache; the cached list holds at most the
        // one log from this import.
        BasePage tempPage = new BasePage();
        tempPage.SetCache(cacheNameKey, "OperateLogs", logs, false);
        // Caches the log file's name, starting from the last directory separator. A path with
        // none, or one only at index 0, stores no name.
        if (logFile.LastIndexOf(Path.DirectorySeparatorChar) > 0)
            tempPage.SetCache(cacheNameKey, "FileName", logFile.Substring(logFile.LastIndexOf(Path.DirectorySeparatorChar)), false);

        // Opens the import-log page as a modal dialog. If the browser throws, for example because
        // it lacks showModalDialog, a message box with the resource texts is shown instead.
        string scriptString = "try{window.showModalDialog('SM/DTS/ImportOperateLog.aspx',self,'dialogWidth:540px; dialogHeight:410px;status:no;help:no;center:yes '," +
                        @"function (val) { if (val) { }});}catch(e){MessageBox.Alert('" + this.GetGlobalResourceObject("UA", "ClientTip_Common_Information") + "','" + ResourceHelper.GetResourceValue("Account", "Account1453") + "',null);}";
        this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "Prompt", scriptString, true);
        // Records a successful import under SYS9102, whatever the per-row failures were.
        oprtLog.AddLog(BringType.Forward, "SYS", "SYS9102", ResourceHelper.GetResourceValue("Account", "Account1139"), Status.Successed, "", "");

    }

    /// <summary>
    /// Uses the altered voucher metadata only when the config says the template differs from the
    /// browser; a null flag counts as false.
    /// </summary>
    private VoucherInfo GetVoucherInfo(string voucherName)
    {
        BaseIOData baseData = new BaseIOData();
        ImportExportConfigInfo configInfo = baseData.GetConfigInfo(voucherName);
        bool bTemplateAltered = false;
        if (configInfo.TemplateIsDiffrentFromBrowser != null)
            bTemplateAltered = configInfo.TemplateIsDiffrentFromBrowser.Value;
        else
            bTemplateAltered = false;


        if (!bTemplateAltered)
            return this.voucherInfoService.getVoucherInfo(voucherName);
        else
        {
            ImportExportService ieService = new ImportExportService();
            return ieService.GetVoucherInfoAltered(voucherName);
        }
    }

    /// <summary>
    /// The caller receives whatever dataTransferInstance.ImportData returns, which replaces the
    /// OperateLogs built first; ButtImport_Click checks the result for null and for an empty count.
    /// </summary>
    private OperateLogs InsertData(DTO metaData, string voucherName, IList dtos, Boolean isImportStopped)
    {
        IDataTransfer dataTransferInstance = ImportExportFactory.GetImportExportService();
        OperateLogs operateLog = new OperateLogs();
        operateLog.VoucherName = voucherName;
        operateLog = dataTransferInstance.ImportData(metaData, voucherName, dtos, isImportStopped);
        return operateLog;
    }
}
