/*
 * Serves a generated import template as a file download from a user control. Page_Load fills the
 * page title and content label from resource format strings, using VoucherTitle if one is set;
 * three account period-begin names then overwrite those texts and also set the title label.
 * ButtDown_Click resolves the record type and metadata for VoucherName, has the import/export
 * service write a template file, streams it through DownFile and deletes the file afterwards.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.DTS.Interface;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.CommonDTO;
using Ufida.T.BAP.Web.ImportExport;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.Utilities;
using Ufida.T.SM.CommonInterface;
using Ufida.T.EAP.DTOAndExcelTransfer;
using Ufida.T.EAP.Domains;

public class CommonPage_DTS_InitializationDown : System.Web.UI.UserControl
{
    protected Label LabelTitle;
    protected Label LabelContent;
    protected Button ButtDown;

    private IDTS dts = ServiceFactory.getService() as IDTS;
    private IVoucherService voucherInfoService = ServiceFactory.getService() as IVoucherService;
    /// <summary>
    /// A direct cast throws if the service is not an IOperationLogService, whereas the two fields
    /// above would just hold null.
    /// </summary>
    private IOperationLogService oprtLog = (IOperationLogService)ServiceFactory.getService();

    /// <summary>
    /// 模板路径或模板名称
    /// </summary>
    private string strVoucherTitle = string.Empty;
    /// <summary>
    /// 模板显示标题
    /// </summary>
    private string _VoucherTitle = string.Empty;

    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)this.Context.Profile;
        }
    }

    protected HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }

    /// <summary>
    /// 给控件标题赋值
    /// </summary>
    public string Title 
    {
        get { return LabelTitle.Text; }
        set { LabelTitle.Text = value; }
    }
    public string VoucherTitle
    {
        get { return _VoucherTitle; }
        set { _VoucherTitle = value; }
    }

    public string VoucherName
    {
        get { return strVoucherTitle; }
        set { strVoucherTitle = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Skipped when VoucherName is the empty string it starts as, so the host has to assign it
        // before load.
        if (this.strVoucherTitle != "")
        {
            string sTitle = ResourceHelper.GetResourceValue("Account", "Account1129");
            string sInfo = ResourceHelper.GetResourceValue("Account", "Account1130");
            // The generic VoucherTitle text is written first so that the named cases below can
            // replace it.
            if (!string.IsNullOrEmpty(this.VoucherTitle))
            {
                this.Page.Header.Title = string.Format(sTitle, this.VoucherTitle);
                this.LabelContent.Text = string.Format(sInfo, this.VoucherTitle);
            }
            //这几个表的模板可以直接写成资源
            string strPeroidBegin = ResourceHelper.GetResourceValue("Account", "Account2070");
            string strAuxPeroidBegin = ResourceHelper.GetResourceValue("Account", "Account2071");
            string strdetailAuxPeroidBegin = ResourceHelper.GetResourceValue("Account", "Account2072");
            if (this.VoucherName == "AccountPeriodBegin")
            {
                this.LabelTitle.Text = ResourceHelper.GetResourceValue("Account", "Account1131");
                this.Page.Header.Title = string.Format(sTitle, strPeroidBegin);
                this.LabelContent.Text = string.Format(sInfo, strPeroidBegin);
            }
            else if (this.VoucherName == "AccountAuxPeriodBegin")
            {
                this.LabelTitle.Text = ResourceHelper.GetResourceValue("Account", "Account1131");
                this.Page.Header.Title = string.Format(sTitle, strAuxPeroidBegin);
                this.LabelContent.Text = string.Format(sInfo, strAuxPeroidBegin);
            }
            else if (this.VoucherName == "AccountAuxPeriodBeginDetail")
            {
                this.LabelTitle.Text = ResourceHelper.GetResourceValue("Account", "Account1131");
                this.Page.Header.Title = string.Format(sTitle, strdetailAuxPeroidBegin);
                this.LabelContent.Text = string.Format(sInfo, strdetailAuxPeroidBegin);
            }
        }
    }

    /// <summary>
    /// 根据模板名称查找模板信息
    /// </summary>
    private VoucherInfo GetVoucherInfo(string voucherName)
    {
        // These four names skip the import/export config lookup and always use the voucher
        // service's info.
        if (voucherName=="AccountPeriodBegin" || voucherName == "AccountAuxPeriodBegin" || voucherName == "AccountAuxPeriodBeginDetail" || voucherName == "Account")
        { 
            return this.voucherInfoService.getVoucherInfo(voucherName);
        }
        ImportExportConfigInfo cFG = new BaseIOData().GetConfigInfo(voucherName);
        var isAltered = false;
        // A config with no value for this flag counts as unaltered.
        if (cFG.TemplateIsDiffrentFromBrowser.HasValue)
        {
            isAltered = cFG.TemplateIsDiffrentFromBrowser.Value;
        }
        else
        {
            isAltered = false;
        }
        if (!isAltered)
        {
            return this.voucherInfoService.getVoucherInfo(voucherName); //返回该业务表的VoucherInfo
        }
        else {
            // Only templates flagged as differing from the browser view get their info from the
            // import/export service.
            var impService = new ImportExportService();
            return impService.GetVoucherInfoAltered(voucherName);
        }
    }

    protected void ButtDown_Click(object sender, EventArgs e)
    {
        var voucherName = this.VoucherName;

        var impService = new ImportExportService();
        VoucherType voucherType = impService.GetRecordType(voucherName);
        // The record type picks which import/export implementation builds the template.
        ImportAndExport service = ImportExportFactory.GetImportExportService(voucherType, "");
        DTO meta = impService.GetDetaMeta(voucherName, voucherType);
        // The template is written to disk, and the returned path is the file that is sent and then
        // deleted.
        string path = service.GetTemplate(meta, voucherType);
        // The finally block removes the file even when DownFile ends the response, because
        // Response.End aborts the thread with an exception.
        try
        {
            this.DownFile(path);
        }
        finally
        {
            //删除模版文件
            if (System.IO.File.Exists(path))
            {
                System.IO.File.Delete(path); 
            }
        }

    }

    private void DownFile(string fileName)
    {
        if (fileName != null && fileName.Trim().Length > 0)
        {
            // The download name is the text after the last underscore, so "x_Template.xls" becomes
            // "Template.xls"; with no underscore, LastIndexOf returns -1, the start index becomes
            // 0, and the whole name is kept.
            string str = fileName.Substring(fileName.LastIndexOf("_") + 1);
            // Buffering and clearing drop any page markup already produced, so only the file bytes
            // reach the client.
            this.Response.Buffer = true;
            this.Response.Clear();
            this.Response.ContentType = "application/octet-stream";
            this.Response.AddHeader("Content-Disposition", "attachment;filename=" + Server.UrlPathEncode(str));
            // Passing true reads the file into memory, so the caller can delete it afterwards
            // without cutting the response short.
            this.Response.WriteFile(fileName, true);
            // The log entry has to be written before Response.End, because no code after it in
            // this method runs.
            this.oprtLog.AddLog(BringType.Lanuch, "SYS", "SYS9101", ResourceHelper.GetResourceValue("Account", "Account1131"), Ufida.T.EAP.CommonDTO.Status.Success, String.Empty, String.Empty);
            this.Response.End();
        }
    }
}
