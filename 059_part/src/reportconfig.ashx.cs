/*
 * Builds a JavaScript script for a report page, declaring global variables that the page's own
 * script reads. ProcessRequest writes the current operation and subsystem id taken from the query
 * string, then InitForm adds button captions chosen by the "flag" parameter and code that binds
 * the bill control to GBill. InitAccount adds nothing. The content type is set only after the body
 * has been written.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Ufida.T.EAP.ZalleLix.UI;
using Ufida.T.TUFO.FormReport.UIP;
using Ufida.T.EAP.Print.Utils;

public class ReportConfig : IHttpHandler
{
    /// <summary>
    /// Set at the start of each request and used by every writer method; because IsReusable is
    /// false, each instance serves a single request.
    /// </summary>
    private HttpResponse Response;
    public void ProcessRequest(HttpContext context)
    {
        Response = context.Response;
        string operatorType = HttpGetter.GetString("OperatorType");
        string subsysId = HttpGetter.GetString("SubSysId");
        // The comparison ignores case, and every other value, including a missing one, yields
        // ReportTemplate.
        if (string.Compare(operatorType, "ReportData", StringComparison.OrdinalIgnoreCase) == 0)
        {
            Response.Write("var currentOperate=\"ReportData\";\r\n");
        }
        else
        {
            Response.Write("var currentOperate=\"ReportTemplate\";\r\n");
        }
        // Encoding keeps quotes or backslashes in the id from ending the JavaScript string literal
        // early.
        Response.Write("var currentSubSysId=\"" + HttpUtility.JavaScriptStringEncode(subsysId) + "\";\r\n");
        InitForm();
        InitAccount();
        Response.ContentType = "text/javascript";
    }

    protected void InitForm()
    {
        string flag = HttpGetter.GetString("flag").ToLower();
        string sNoOutput = HttpGetter.GetString("NoOutput").ToLower();
        // "left" adds the template-type captions, "main" adds the template captions, and any other
        // flag adds no captions.
        switch (flag)
        {
            case "left":
                CreateReportTypeJs();
                break;
            case "main":
                CreateMainReportJs();
                break;
        }

        // The cell setup code is emitted only when a non-empty cell name is found.
        string sCellName = PageCommon.GetCellName();
        if (sCellName.Length > 0)
        {
            if (TUFOPrintHelper.IsTplusBrowser())
            {
                // The generated script treats a browser as ie when it is Internet Explorer or its
                // version string lacks "Chrome". Otherwise an element with exactly 13 child nodes
                // is replaced by its child at index 9.
                Response.Write("var ie = ((navigator.appName == \"Microsoft Internet Explorer\") || (navigator.appVersion.indexOf(\"Chrome\") == -1)) ? true : false;");
                Response.Write("var objCell=document.getElementById(\"" + HttpUtility.JavaScriptStringEncode(sCellName) + "\");\r\n");
                Response.Write("if (!ie&&objCell!=null&&objCell.childNodes.length == 13)\r\n");
                Response.Write("{objCell=objCell.childNodes[9];}\r\n");
                Response.Write("GBill = objCell;\r\n");
                Response.Write("var Download2QueryEvent = null;\r\n");
            }
            else
            {
                // Outside the T+ browser, any NoOutput value suppresses the script entirely.
                if (string.IsNullOrEmpty(sNoOutput))
                {
                    var sb = new System.Text.StringBuilder();
                    // The async wrapper returns at once, so objCell and GBill stay null until the
                    // awaited helper resolves. billOneLoadOk runs only after both are assigned.
                    sb.AppendLine(@"var objCell= null;  
                                var GBill = null; 
                                var cellTOBillOne = null;
                                (async function() { ");
                    // An empty or absent IsSingle loads the packed bill control, and any value
                    // loads the single one.
                    if (string.IsNullOrEmpty(HttpGetter.GetString("IsSingle")))
                    {
                        sb.Append("  objCell = await BillOneHelper.GetPackedBillOne();");
                    }
                    else
                    {
                        sb.Append("  objCell = await BillOneHelper.GetSingleBillone();");
                    }
                    sb.Append(@"GBill = objCell;
                            cellTOBillOne = objCell;
                            await billOneLoadOk();
                            })();
                            var Download2QueryEvent = null;");
                    Response.Write(sb.ToString());
                }
               }
        }
    }
    void CreateReportTypeJs()
    {
        // Each caption is read from the FormReport global resources.
        Response.Write("var AddTemplateType=\"" + ReadResource.GetResourceValue("FormReport", "FPTitle014") + "\";\r\n");
        Response.Write("var EditTemplateType=\"" + ReadResource.GetResourceValue("FormReport", "FPTitle015") + "\";\r\n");
        Response.Write("var DelTemplateType=\"" + ReadResource.GetResourceValue("FormReport", "FPTitle016") + "\";\r\n");
    }
    void CreateMainReportJs()
    {
        Response.Write("var AddTemplate=\"" + ReadResource.GetResourceValue("FormReport", "FPTitle017") + "\";\r\n");
        Response.Write("var EditTemplate=\"" + ReadResource.GetResourceValue("FormReport", "FPTitle018") + "\";\r\n");
        Response.Write("var DelTemplate=\"" + ReadResource.GetResourceValue("FormReport", "FPTitle019") + "\";\r\n");
        Response.Write("var PrintTemplate=\"" + ReadResource.GetResourceValue("FormReport", "FPTitle020") + "\";\r\n");
        Response.Write("var FindTemplate=\"" + ReadResource.GetResourceValue("FormReport", "FPTitle021") + "\";\r\n");
        Response.Write("var CopyTemplate=\"" + ReadResource.GetResourceValue("FormReport", "FPTitle022") + "\";\r\n");
        Response.Write("var ImportTemplate=\"" + ReadResource.GetResourceValue("FormReport", "FPTitle023") + "\";\r\n");
        Response.Write("var ExportTemplate=\"" + ReadResource.GetResourceValue("FormReport", "FPtitle024") + "\";\r\n");
    }
    public class ReadResource
    {
        public static string GetResourceValue(string k, string v)
        {
            // The resource object is converted with ToString, so a lookup that yields null throws
            // here.
            return HttpContext.GetGlobalResourceObject(k, v).ToString();
        }
    }
    /// <summary>
    /// Writes nothing, so the response ends after the InitForm output.
    /// </summary>
    private void InitAccount()
    {
    }
    /// <summary>
    /// Returning false makes ASP.NET create a new handler for each request, so the Response field
    /// is never shared between requests.
    /// </summary>
    public bool IsReusable
    {
        get
        {
            return false;
        }
    }
}
