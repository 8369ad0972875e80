/*
 * Code-behind for a Web Forms page that sets up a search step by loading a voucher search
 * controller through reflection, naming its view, and handing its buttons and search control to
 * the base page keyed by name. On load it fills three script path fields, unless the browser check
 * returns true, in which case they stay empty strings.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Profile;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Ufida.T.BAP.Web.Base;
using Ufida.T.EAP.Print.Utils;
using Ufida.T.EAP.SearchControl;

public class TUFO_FormReport_BatchCreate_Step2 : Ufida.T.BAP.Web.Base.MelverelPage, IRequiresSessionState
{
    protected SimpleSearchControl searchctrl;
    protected Button btnCreate;
    protected Button btnBack;
    protected HtmlForm form1;
    protected string billOneJsPath = string.Empty;
    protected string billOneHelperJsPath = string.Empty;
    protected string onload = string.Empty;
    protected string close_left = string.Empty;
    protected string close_right = string.Empty;
    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }
    protected HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }
    protected override IController GetDefaultController(ControllerContext ctx)
    {
        System.Reflection.Assembly ass = System.Reflection.Assembly.Load("Enterprise"); // the BAP web classes build into the site's one assembly
        // CreateInstance returns null when the type is not found, and the as cast gives null for
        // an object that is not an IController, so this method can return null.
        return ass.CreateInstance("Ufida.T.BAP.Web.Voucher.VoucherSearch.VoucherSearchController") as IController;
    }

    protected override string ViewName
    {
        get { return "voucherSearchView"; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        this.InitRelyJs();
    }
    /// <summary>
    /// 打印插件js依赖
    /// </summary>
    private void InitRelyJs()
    {
        // When this check is true, the three path fields keep their empty-string defaults.
        if (TUFOPrintHelper.IsTplusBrowser())
        {
            return;
        }
        this.billOneJsPath = "js/BillOneHelper/BillOne.js";
        this.billOneHelperJsPath = "js/BillOneHelper/BillOneHelper.js";
        this.onload = "FormReport_New/onloadJs/batchOnload.js";
    }
    protected override Dictionary<string, Control> CollectControls()
    {
        // Dictionary.Add throws on a repeated key, so each key below must appear once; cancel,
        // search and setFilter are stored with null values.
        Dictionary<string, Control> controls = new Dictionary<string, Control>();
        controls.Add("btnBack", this.btnBack);
        controls.Add("btnCreate", this.btnCreate);
        controls.Add("cancel", null);
        controls.Add("searchControl", this.searchctrl);
        controls.Add("search", null);
        controls.Add("setFilter", null);
        return controls;
    }
}
