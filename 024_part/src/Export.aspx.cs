/*
 * Builds report or template files for the IDs passed in the query string, packs them into a zip
 * and sends the zip to the browser as a download. Page_Load picks the script path and sets the
 * labels, the tip text and a count summary from ReportId and opFlag. If no ReportId is given, it
 * registers a script that alerts and closes the modal dialog. The download button runs DealReport,
 * which generates and zips the files, and then DownFile streams the zip and deletes it. ReportId
 * and opFlag are read again on every request in Page_Load, so the click handler depends on
 * Page_Load having run first.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Web;
using Ufida.T.EAP.ZalleLix.BizEntity;
using Ufida.T.EAP.ZalleLix.DBComponent;
using System.IO;
using Ufida.T.EAP.ZalleLix.UI;
using Ufida.T.TUFO.FormReport.UIP;

public class FormReport_Export : FormReportControlerBase, System.Web.SessionState.IRequiresSessionState {
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.WebControls.Button ButtDownFile;
    protected System.Web.UI.WebControls.Button BtnClose;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected string pageTitle = string.Empty; //标题		
    /// <summary>
    /// Summary text: Page_Load sets it from the ID count, and DealReport then overwrites it with
    /// the result of the generation.
    /// </summary>
    protected string exportResult = string.Empty;
    /// <summary>
    /// Stays empty unless DealReport reaches the zip step, so the click handler's length check
    /// skips the download after an early return.
    /// </summary>
    protected string targetZipFile = string.Empty;
    private string ReportId = string.Empty;
    private string opFlag = string.Empty;
    private string tip = string.Empty;
    protected string windowbaseJsPath = string.Empty;
    /// <summary>
    /// 取得Profile.
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile {
        //指明要显示强类型配置文件属性
        get {
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }

    /// <summary>
    /// ApplicationInstance
    /// </summary>
    protected new System.Web.HttpApplication ApplicationInstance {
        get {
            return this.Context.ApplicationInstance;
        }
    }

    protected void Page_Load(object sender, EventArgs e) {
        this.InitRelyJs();
        this.InitForm();

        if (this.CurrentOperatorType == OperatorType.Export) {
            this.tip = GetResourceName("FP0117");
        }
        else {
            this.tip = GetResourceName("FP0118");
        }

        this.ReportId = HttpGetter.GetString("ReportId");
        this.opFlag = HttpGetter.GetString("opFlag");
        int reportCount = FormReportCommon.DealId(this.ReportId).Count;
        if (reportCount > 0) {
            this.exportResult = reportCount + "个" + this.tip + GetResourceName("FP0119") + "\r\n";
        }
        // An empty ReportId is checked after the count, so the alert script is registered in
        // addition to any summary.
        if (this.ReportId.Length < 1) {
            string jsScript = "<script language=javascript>alert('" + this.GetResourceName("FP0053") + "');frameElement.modalDialog.modal('hide');</script>";
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), string.Empty, jsScript);
        }
    }

    private void InitRelyJs() {
        if (Ufida.T.EAP.Print.Utils.TUFOPrintHelper.IsTplusBrowser()) {
            this.windowbaseJsPath = "js/windowbase.js";
            return;
        }

        this.windowbaseJsPath = "FormReport_New/windowbase.js";
    }

    /// <summary>
    /// 初始化操作
    /// </summary>
    protected override void InitForm() {
        if (this.CurrentUser == null) {
            this.HandleException();
        }
        if (this.CurrentOperatorType == OperatorType.Export) {
            this.pageTitle = this.GetResourceName("FPtitle024");
        }
        if (this.CurrentOperatorType == OperatorType.Import) {
            this.pageTitle = this.GetResourceName("FPtitle037");
        }
        this.BtnClose.Text = this.GetResourceName("FPTemplateType002");
        this.ButtDownFile.Text = this.GetResourceName("FP0116");
    }
    /// <summary>
    /// 报表生成式导出
    /// </summary>
    private void DealReport(string reportId, string opFlag) {
        string compressManagePath = string.Empty;
        // The button is re-enabled only at the end, so each early return below leaves it disabled.
        this.ButtDownFile.Enabled = false;
        List<string> reportIdList = new List<string>();
        reportIdList = FormReportCommon.DealId(reportId);
        if (reportIdList.Count < 1) {
            return;
        }
        try {
            // If the folder cannot be created, the method returns without building a zip, and no
            // download follows.
            if (!System.IO.Directory.Exists(templeFileRoot)) {
                System.IO.Directory.CreateDirectory(templeFileRoot);
            }
        }
        catch (System.IO.IOException) {
            return;
        }
        ArrayList sourceFileList = new ArrayList();
        if (this.CurrentOperatorType == OperatorType.Import) {
            sourceFileList = new FormReportCommon().CreateReportFile(reportIdList, templeFileRoot, opFlag, ref compressManagePath);
        }
        if (this.CurrentOperatorType == OperatorType.Export) {
            sourceFileList = new FormReportCommon().CreateTemplateFile(reportIdList, templeFileRoot, opFlag, ref compressManagePath);
        }

        if (sourceFileList.Count > 0) {
            this.exportResult = sourceFileList.Count + "个" + this.tip + "生成成功\r\n";
        }
        else {
            this.exportResult = "文件生成失败" + "\r\n";
        }
        // A compressManagePath of "abc " gives templeFileRoot\abc.zip. The path is set even when
        // no files were generated, but DownFile checks that the file exists.
        this.targetZipFile = Path.Combine(templeFileRoot, compressManagePath.Trim() + ".zip");
        if (sourceFileList.Count > 0) {
            // Passed by ref, so BuildZipFile can change the path that DownFile later reads.
            new FormReportCommon().BuildZipFile(sourceFileList, templeFileRoot, ref this.targetZipFile);
        }
        this.ButtDownFile.Enabled = true;
    }
    /// <summary>
    /// 下载文件
    /// </summary>
    /// <param name="fileName"></param>
    private void DownFile(string fileName) {
        if (fileName != null && File.Exists(fileName)) {
            // For C:\tmp\123_Report.zip the name becomes Report.zip, taken from after the last
            // underscore of the full path.
            string showFileName = fileName.Substring(fileName.LastIndexOf(@"\") + 1);
            if (showFileName.LastIndexOf("_") > 0) {
                showFileName = fileName.Substring(fileName.LastIndexOf("_") + 1);
            }
            Response.Buffer = true;
            Response.Clear();
            Response.ContentType = "application/octet-stream";
            Response.AddHeader("Content-Disposition", "attachment;filename=" + Server.UrlPathEncode(showFileName));
            // The true argument loads the file into memory, so the file can be deleted before
            // Response.End ends the page.
            Response.WriteFile(fileName, true);
            File.Delete(fileName);
            Response.End();
        }
    }

    protected void ButtDownFile_Click(object sender, System.EventArgs e) {
        this.DealReport(this.ReportId, this.opFlag);

        // An empty path means DealReport stopped early, so there is nothing to send.
        if (this.targetZipFile.Length > 1) {
            this.DownFile(this.targetZipFile);
        }
    }
}
