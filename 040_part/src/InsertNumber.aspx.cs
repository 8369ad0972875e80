/*
 * Serves a page whose title and fields come from the request: the "flag" value chooses one of two
 * resource titles, and "number" is stored one lower. A browser check picks the windowbase script
 * path. Page_Load sets the script path first, then reads the request in InitForm.
 */
using System;
using System.Web;
using System.Web.UI;
using Ufida.T.EAP.Print.Utils;
using Ufida.T.EAP.ZalleLix.UI;

public class FormReport_InsertNumber : Ufida.T.TUFO.FormReport.UIP.FormReportControlerBase, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected System.Web.Profile.DefaultProfile Profile => (System.Web.Profile.DefaultProfile)Context.Profile;

    protected HttpApplication ApplicationInstance => Context.ApplicationInstance;

    protected string Title = string.Empty;
    protected string flag = string.Empty;
    protected int number;
    protected string windowbaseJsPath = string.Empty;

    protected void Page_Load(object sender, EventArgs e)
    {
        InitRelyJs();
        InitForm();
    }

    protected override void InitForm()
    {
        flag = HttpGetter.GetString("flag").ToLower();
        // Any flag other than "rows", including an empty one, gets the FPTitle070 title.
        if (string.Compare(flag, "rows", StringComparison.OrdinalIgnoreCase) == 0)
        {
            Title = GetResourceName("FPTitle069");
        }
        else
        {
            Title = GetResourceName("FPTitle070");
        }
        Page.Title = Title;
        // The request value is shifted down by one, so number=3 stores 2.
        number = HttpGetter.GetInt("number") - 1;
    }

    private void InitRelyJs()
    {
        // The script path is relative and depends only on this browser check.
        if ((TUFOPrintHelper.IsTplusBrowser()))
        {
            windowbaseJsPath = "js/windowbase.js";
        }
        else
        {
            windowbaseJsPath = "FormReport_New/windowbase.js";
        }
    }
}
