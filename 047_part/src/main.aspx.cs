/*
 * Builds the client script that opens a report template or a saved report in an embedded
 * spreadsheet control and serves its stored file bytes to that script. On load the page fills its
 * JavaScript paths, reads InfoId and formulaName from the request, registers itself with AjaxPro
 * and then, for a GUID InfoId, composes clientScript for either a template or report data. The
 * composed script calls back into Download through the Refmain Ajax proxy to fetch the file as
 * Base64 and opens it in the control. A browser check chooses between a synchronous script on a
 * DOM element and an async script on a helper-provided object.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Ufida.T.UIP.Base;
using Ufida.T.UIP.Base.ExceptionHandler;
using Ufida.T.UIP.Base.Web;
using Ufida.T.TUFO.FormReport.UIP;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.ZalleLix.UI;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.ZalleLix.Common;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.Print.Utils;
using Ufida.T.EAP.ZalleLix.Json;
using Ufida.T.EAP.Print.Utils.Extension;
using Ufida.T.TUFO.FormReport.Interface;
using Ufida.T.TUFO.FormReport.DTO;


/// <summary>
/// The AjaxNamespace value is the client-side name, so generated scripts call this page's Ajax
/// methods as Refmain.Download(...).
/// </summary>
[AjaxPro.AjaxNamespace("Refmain")]
public class FormReport_Refmain : FormReportControlerBase, System.Web.SessionState.IRequiresSessionState
{
    protected HtmlHead Head1;
    protected HtmlGenericControl DivHelp;
    protected HtmlForm form1;

    /// <summary>
    /// Protected string fields are filled during load and left protected so the page markup, which
    /// derives from this class, can read them.
    /// </summary>
    protected string cellName = PageCommon.GetCellName();
    protected string InfoId = string.Empty;
    protected string Code = string.Empty;
    protected string clientScript = string.Empty;
    protected string formulaName = string.Empty;
    protected string refWindowbaseJsPath = string.Empty;
    protected string mainJsPath = string.Empty;
    protected string billOneJsPath = string.Empty;
    protected string billOneHelperJsPath = string.Empty;
    protected string onload = string.Empty;

    /// <summary>
    /// Each service comes from the factory cast with as, so a returned object not implementing the
    /// interface leaves the field null.
    /// </summary>
    private IReportInterface reportService = ServiceFactory.getService() as IReportInterface;
    private ITemplateInterface templateService = ServiceFactory.getService() as ITemplateInterface;

    protected string style = string.Empty;
    /// <summary>
    /// Comment-open and comment-close strings; InitRelyJs fills either this pair or the _old pair,
    /// and the other pair stays empty.
    /// </summary>
    protected string close_left = string.Empty;
    protected string close_right = string.Empty;
    protected string close_left_old = string.Empty;
    protected string close_right_old = string.Empty;

    /// <summary>
    /// Hides the base Profile and casts the context profile; the cast throws if the profile is not
    /// a DefaultProfile.
    /// </summary>
    protected new DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)this.Context.Profile;
        }
    }

    new protected HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }


    /// <summary>
    /// The same browser check runs again in InitRelyJs, so the load path and the script paths
    /// always agree within a request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        bool isTplusBrowser = TUFOPrintHelper.IsTplusBrowser();
        if (isTplusBrowser)
        {
            Page_Load_Old(sender, e);
            return;
        }
        Page_Load_New(sender, e);

    }
    /// <summary>
    /// Synchronous path: the generated script uses the control element and plain FD calls.
    /// </summary>
    protected void Page_Load_Old(object sender, EventArgs e)
    {
        if (CurrentUser == null)
        {
            HandleException();
        }

        InitRelyJs();
        InitAjax();
        InitForm();
        LoadData();
    }

    /// <summary>
    /// Async path: identical setup steps, but LoadData_New emits awaited calls wrapped in an async
    /// function.
    /// </summary>
    protected void Page_Load_New(object sender, EventArgs e)
    {
        if (CurrentUser == null)
        {
            HandleException();
        }

        InitRelyJs();
        InitAjax();
        InitForm();
        LoadData_New();
    }

    /// <summary>
    /// Sets which script files and sizing style the page uses, keyed on the same browser check as
    /// Page_Load.
    /// </summary>
    private void InitRelyJs()
    {

        bool isTplusBrowser = TUFOPrintHelper.IsTplusBrowser();

        if (isTplusBrowser)
        {
            this.refWindowbaseJsPath = "../js/RefWindowbase.js";
            this.mainJsPath = "../js/migrateJs/main/main_New.js";

            // Zero size in this branch and full size in the other.
            this.style = "width: 0%; height: 0%";
            close_left = "/*";
            close_right = "*/";
        }
        else
        {
            this.refWindowbaseJsPath = "../FormReport_New/RefWindowbase.js";
            this.mainJsPath = "../FormReport_New/migrateJs/main/main_New.js";
            this.billOneJsPath = "../js/BillOneHelper/BillOne.js";
            this.billOneHelperJsPath = "../js/BillOneHelper/BillOneHelper.js";
            this.onload = "../FormReport_New/onloadJs/mainonload.js";
            this.style = "width: 100%; height: 100%";
            close_left_old = "/*";
            close_right_old = "*/";
        }
    }

    /// <summary>
    /// Reads both values from the request; InfoId decides in LoadData whether any client script is
    /// built.
    /// </summary>
    protected override void InitForm()
    {
        InfoId = HttpGetter.GetString("InfoId");
        formulaName = HttpGetter.GetString("formulaName");
    }

    /// <summary>
    /// Registration must precede loading so the Refmain proxy exists when the generated script
    /// calls Download.
    /// </summary>
    private void InitAjax()
    {
        try
        {
            AjaxPro.Utility.RegisterTypeForAjax(typeof(FormReport_Refmain));
        }
        catch (Exception excInAjaxInit)
        {
            // Registration failures go to the handler chosen for the exception type and do not
            // stop the page load.
            ExceptionHandlerFactory.GetExceptionHandler(excInAjaxInit).Handle(this.Page);
        }

    }

    protected void LoadData()
    {
        // A non-GUID or empty InfoId skips loading, leaving clientScript and Code empty.
        if (PageCommon.IsGuidValidate(InfoId))
        {
            if (this.CurrentOperatorType == OperatorType.Template)
            {
                LoadTemplate(InfoId);
            }
            else
            {
                LoadReport(InfoId);
            }
        }
    }

    protected void LoadData_New()
    {
        if (PageCommon.IsGuidValidate(InfoId))
        {
            if (this.CurrentOperatorType == OperatorType.Template)
            {
                LoadTemplate_New(InfoId);
            }
            else
            {
                LoadReport_New(InfoId);
            }
        }
    }



    /// <summary>
    /// Builds the synchronous template script in this order: locate the control, create
    /// cellTOBillOne once, download and open the file, apply row then column settings, then clear
    /// and mark unmodified.
    /// </summary>
    private void LoadTemplate(string templateId)
    {
        string rowsAndCols_Sheet1 = string.Empty;
        string rowsAndCols_Other = string.Empty;
        string new_bill_one = string.Empty;
        // Finds the control by the same cell name held in cellName.
        string getActiveBillOne = string.Format("var obj = document.getElementById(\"{0}\");", PageCommon.GetCellName());
        CellScriptCreator csc = new CellScriptCreator("cellTOBillOne");

        //获取模板基本VO
        ReportTemplateBasicDTO templateBasic = this.templateService.GetTemplateBasicByID(templateId);
        if (templateBasic != null)
        {
            Code = templateBasic.Code;
        }

        //根据模板id，查找批注
        List<ReportTemplateModelDTO> templateModelDTOList = this.templateService.GetTemplateModelByID(templateId);
        // Each non-null model adds its row script to the first string and its column script to the
        // second; with two models the output is both row scripts followed by both column scripts.
        foreach (ReportTemplateModelDTO templateModelDTO in templateModelDTOList)
        {
            if (templateModelDTO != null)
            {
                rowsAndCols_Sheet1 += csc.SetRows(templateModelDTO.Rows, templateModelDTO.Sheet);
                rowsAndCols_Other += csc.SetCols(templateModelDTO.Cols, templateModelDTO.Sheet);
            }
        }

        // Creates the helper only if none exists and sets GBill only when it is still unset, so a
        // repeated script reuses existing objects.
        new_bill_one = " if (cellTOBillOne == null)\r\n {cellTOBillOne = new Ufida.T.cellTOBillOne(); if(!GBill) GBill= obj;}\r\n";

        string reporttest = string.Empty;

        // Runs after the file is opened and the settings applied, so the document starts with its
        // modified flag reset to '0'.
        reporttest = " cellTOBillOne.Clear(2); \r\n  GBill.FD('SetModified', '0');\r\n";

        // The Ajax call passes the literal Template operator name, which sends Download to its
        // template branch.
        string loadReportState = "var Base64String = Refmain.Download('" + templateId + "', '" + OperatorType.Template.ToString() + "').value;\r\n ";

        loadReportState += " var k = GBill.FD(\"Open2Base64\", Base64String);\r\n ";

        // Concatenation order is the execution order of the generated script.
        this.clientScript = getActiveBillOne + new_bill_one + loadReportState + rowsAndCols_Sheet1 + rowsAndCols_Other + reporttest;//加载 批注
    }


    /// <summary>
    /// Async counterpart of LoadTemplate; the control object comes from BillOneHelper and every
    /// control call is awaited.
    /// </summary>
    private void LoadTemplate_New(string templateId)
    {
        string rowsAndCols_Sheet1 = string.Empty;
        string rowsAndCols_Other = string.Empty;
        string new_bill_one = string.Empty;
        string getActiveBillOne = $"var obj = await BillOneHelper.GetPackedBillOne();";
        CellScriptCreator csc = new CellScriptCreator("cellTOBillOne");

        //获取模板基本VO
        ReportTemplateBasicDTO templateBasic = this.templateService.GetTemplateBasicByID(templateId);
        if (templateBasic != null)
        {
            Code = templateBasic.Code;
        }

        //根据模板id，查找批注
        List<ReportTemplateModelDTO> templateModelDTOList = this.templateService.GetTemplateModelByID(templateId);
        foreach (ReportTemplateModelDTO templateModelDTO in templateModelDTOList)
        {
            if (templateModelDTO != null)
            {
                rowsAndCols_Sheet1 += csc.SetRows(templateModelDTO.Rows, templateModelDTO.Sheet);
                rowsAndCols_Other += csc.SetCols(templateModelDTO.Cols, templateModelDTO.Sheet);
            }
        }

        new_bill_one = " if (cellTOBillOne == null)\r\n {cellTOBillOne = await BillOneHelper.GetPackedBillOne(); if(!GBill) GBill= obj;}\r\n";

        string reporttest = string.Empty;

        reporttest = " await cellTOBillOne.Clear(2); \r\n  await GBill.FDMore('SetModified', '0');\r\n";

        string loadReportState = "var Base64String = Refmain.Download('" + templateId + "', '" + OperatorType.Template.ToString() + "').value;\r\n ";

        // FDMore resolves to an object, so the result is read through .value.
        loadReportState += " var k = (await GBill.FDMore(\"Open2Base64\", Base64String)).value;\r\n ";

        this.clientScript = getActiveBillOne + new_bill_one + loadReportState + rowsAndCols_Sheet1 + rowsAndCols_Other + reporttest;//加载 批注

        // await is only valid inside an async function, so the script is wrapped in one and
        // invoked immediately.
        StringBuilder clientJs = new StringBuilder();
        clientJs.Append("async function LoadTemplateMainClientJs(){");
        clientJs.Append(clientScript);
        clientJs.Append("}; LoadTemplateMainClientJs();");
        clientScript = clientJs.ToString();
    }

    /// <summary>
    /// Same script shape as LoadTemplate, but the row and column strings stay empty, so the script
    /// only opens, clears and resets the modified flag.
    /// </summary>
    private void LoadReport(string reportId)
    {
        List<ReportDataDTO> rd = this.reportService.GetReportDataByID(reportId);
        string rowsAndCols_Sheet1 = string.Empty;
        string rowsAndCols_Other = string.Empty;
        string new_bill_one = string.Empty;

        string getActiveBillOne = string.Format("var obj = document.getElementById(\"{0}\");", PageCommon.GetCellName());


        ReportBasicDTO reportBasic = this.reportService.GetReportBasicByID(reportId);
        if (reportBasic != null)
        {
            Code = reportBasic.ReportCode;
        }

        CellScriptCreator csc = new CellScriptCreator("cellTOBillOne");

        new_bill_one = " if (cellTOBillOne == null)\r\n {cellTOBillOne = new Ufida.T.cellTOBillOne(); if(!GBill) GBill= obj;}\r\n";

        string reporttest = string.Empty;

        reporttest = " cellTOBillOne.Clear(2); \r\n  GBill.FD('SetModified', '0');\r\n";

        // Passes the ReportData operator name, which selects Download's report branch.
        string loadReportState = "var Base64String = Refmain.Download('" + reportId + "', '" + OperatorType.ReportData.ToString() + "').value;\r\n ";

        loadReportState += " var k = GBill.FD(\"Open2Base64\", Base64String);\r\n ";

        this.clientScript = getActiveBillOne + new_bill_one + loadReportState + rowsAndCols_Sheet1 + rowsAndCols_Other + reporttest;//加载 批注
    }

    /// <summary>
    /// Async counterpart of LoadReport, built the same way as LoadTemplate_New.
    /// </summary>
    private void LoadReport_New(string reportId)
    {
        List<ReportDataDTO> rd = this.reportService.GetReportDataByID(reportId);
        string rowsAndCols_Sheet1 = string.Empty;
        string rowsAndCols_Other = string.Empty;
        string new_bill_one = string.Empty;

        string getActiveBillOne = $"var obj = await BillOneHelper.GetPackedBillOne();";


        ReportBasicDTO reportBasic = this.reportService.GetReportBasicByID(reportId);
        if (reportBasic != null)
        {
            Code = reportBasic.ReportCode;
        }

        CellScriptCreator csc = new CellScriptCreator("cellTOBillOne");

        new_bill_one = " if (cellTOBillOne == null)\r\n {cellTOBillOne = await BillOneHelper.GetPackedBillOne(); if(!GBill) GBill= obj;}\r\n";

        string reporttest = string.Empty;

        reporttest = " await cellTOBillOne.Clear(2); \r\n  await GBill.FDMore('SetModified', '0');\r\n";

        string loadReportState = "var Base64String = Refmain.Download('" + reportId + "', '" + OperatorType.ReportData.ToString() + "').value;\r\n ";

        loadReportState += " var k = (await GBill.FDMore(\"Open2Base64\", Base64String)).value;\r\n ";

        this.clientScript = getActiveBillOne + new_bill_one + loadReportState + rowsAndCols_Sheet1 + rowsAndCols_Other + reporttest;//加载 批注

        // Wrapped and invoked immediately for the same reason as in LoadTemplate_New, under a
        // different function name.
        StringBuilder clientJs = new StringBuilder();
        clientJs.Append("async function LoadReportMainClientJs(){");
        clientJs.Append(clientScript);
        clientJs.Append("}; LoadReportMainClientJs();");
        clientScript = clientJs.ToString();
    }

    /// <summary>
    /// Ajax endpoint returning a report format or template file as a Base64 string.
    /// </summary>
    [AjaxPro.AjaxMethod()]
    public string Download(string ID, string OperatorType)
    {
        // When nothing is found this one-byte default is encoded, so the caller always receives a
        // non-empty string.
        byte[] b = new byte[1];
        // Only ReportData, in any letter case, selects the report branch; every other value,
        // Template included, selects the template branch.
        if (String.Compare(OperatorType, "ReportData", StringComparison.OrdinalIgnoreCase) == 0)
        {
            if (ID.Length > 0)
            {
                try
                {
                    IReportInterface r = Ufida.T.EAP.Aop.ServiceFactory.getService() as IReportInterface;
                    ReportFormatDTO df = r.GetReportFormatByID(ID);
                    // If the service has no format, a format kept in the session under this key is
                    // used as a fallback.
                    if (df == null && Ufida.T.EAP.DataStruct.Context.TPContext.Current.Session["_saveTUFOData_d_ReportFormatDTO_ForCllFile"] != null)
                    {
                        df = Ufida.T.EAP.DataStruct.Context.TPContext.Current.Session["_saveTUFOData_d_ReportFormatDTO_ForCllFile"] as ReportFormatDTO;
                        // The cached format is accepted only when its ReportID equals the
                        // requested ID ignoring case.
                        if (df != null && !string.Equals(df.ReportID, ID, StringComparison.CurrentCultureIgnoreCase))
                        {
                            df = null;
                        }
                        // The session entry is removed after this read whether or not it matched,
                        // so the fallback is used at most once.
                        Ufida.T.EAP.DataStruct.Context.TPContext.Current.Session.Remove("_saveTUFOData_d_ReportFormatDTO_ForCllFile");
                    }

                    if (df != null)
                    {
                        b = df.FormatData;
                    }

                }
                catch (Exception e)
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
                    Ufida.T.TUFO.FormReport.Interface.ITemplateInterface r = Ufida.T.EAP.Aop.ServiceFactory.getService() as Ufida.T.TUFO.FormReport.Interface.ITemplateInterface;
                    Ufida.T.TUFO.FormReport.DTO.ReportTemplateFormatDTO df = r.GetTemplateFormatByID(ID);
                    if (df != null)
                    {
                        // A missing template file or one only one byte long falls back to
                        // TemplateData; for example a one-byte TemplateBilloneData returns
                        // TemplateData instead.
                        if (df.TemplateBilloneData == null || df.TemplateBilloneData.Length == 1)
                        {
                            b = df.TemplateData;
                        }
                        else
                        {
                            b = df.TemplateBilloneData;
                        }
                    }

                }
                catch (Exception e)
                {
                }
            }
        }

        // The client passes this Base64 string straight to Open2Base64.
        return Convert.ToBase64String(b);
    }

}
