/*
 * Code-behind for a rejection report page. On each load it picks the script paths for the client,
 * sets the page title and a login script built for the "objCell" cell, copies the range bounds
 * from the request into protected fields, and registers the class with AjaxPro so client script
 * can call Round under the "ReportPage" namespace.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Ufida.T.UIP.Base.ExceptionHandler;



[AjaxPro.AjaxNamespace("ReportPage")]
public partial class FormReport_Rejction : Ufida.T.TUFO.FormReport.UIP.FormReportControlerBase, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Casts the context profile to DefaultProfile, so it fails if the configured profile is of
    /// another type.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)Context.Profile;
        }
    }
    protected System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return Context.ApplicationInstance;
        }
    }
    #region 页面属性
    /// <summary>
    /// 起始行
    /// </summary>
    protected string startRow = string.Empty;
    /// <summary>
    /// 起始列
    /// </summary>
    protected string startCol = string.Empty;
    /// <summary>
    /// 终止列
    /// </summary>
    protected string endCol = string.Empty;
    /// <summary>
    /// 终止行
    /// </summary>
    protected string endRow = string.Empty;

    /// <summary>
    /// Like the bounds above, this holds the raw request string and is never parsed here.
    /// </summary>
    protected string startColText = string.Empty;

    protected string endColText = string.Empty;
    /// <summary>
    /// 重新登录
    /// </summary>
    protected string loginJS = string.Empty;

    /// <summary>
    /// 驳回表格JS路径
    /// </summary>
    protected string rejctionJsPath = string.Empty;
    /// <summary>
    /// BillOne展示JS
    /// </summary>
    protected string billOneJsPath = string.Empty;

    /// <summary>
    /// BillOneHelper JS
    /// </summary>
    protected string billOneHelperJsPath = string.Empty;

    /// <summary>
    /// cell脚式创建类
    /// </summary>
    private Ufida.T.TUFO.FormReport.UIP.CellScriptCreator _CellScriptCreator = new Ufida.T.TUFO.FormReport.UIP.CellScriptCreator("objCell");
    #endregion

    /// <summary>
    /// The init steps run on every request, postbacks included, so each request refills the fields
    /// from that request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        InitRelyJs();
        InitForm();
        InitParameter();
        InitAjax();
    }

    /// <summary>
    /// 初始化ajax
    /// </summary>
    private void InitAjax()
    {
        try
        {
            // This exposes the AjaxMethod-marked Round to client script; a failure goes to the
            // exception handler for this page instead of surfacing as an unhandled error.
            AjaxPro.Utility.RegisterTypeForAjax(typeof(FormReport_Rejction));
        }
        catch (Exception ex)
        {
            ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this.Page);
        }
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    protected override void InitForm()
    {
        this.Page.Title = GetResourceName("FPTitle068");
        loginJS = _CellScriptCreator.Login();
    }

    /// <summary>
    /// 初始化JS依赖
    /// </summary>
    private void InitRelyJs()
    {
        // In the T+ browser branch only rejctionJsPath is set, so both BillOne paths stay empty
        // strings.
        if (Ufida.T.EAP.Print.Utils.TUFOPrintHelper.IsTplusBrowser() == true)
        {
            rejctionJsPath = "js/Rejction.js";
        }
        else
        {
            rejctionJsPath = "FormReport_New/Rejction.js";
            billOneJsPath = "js/BillOneHelper/BillOne.js";
            billOneHelperJsPath = "js/BillOneHelper/BillOneHelper.js";
        }
    }

    /// <summary>
    /// 初始化参数
    /// </summary>
    protected void InitParameter()
    {
        startRow = Ufida.T.EAP.ZalleLix.UI.HttpGetter.GetString("startRow");
        startCol = Ufida.T.EAP.ZalleLix.UI.HttpGetter.GetString("startCol");
        endCol = Ufida.T.EAP.ZalleLix.UI.HttpGetter.GetString("endCol");
        endRow = Ufida.T.EAP.ZalleLix.UI.HttpGetter.GetString("endRow");
        startColText = Ufida.T.EAP.ZalleLix.UI.HttpGetter.GetString("startColText");
        endColText = Ufida.T.EAP.ZalleLix.UI.HttpGetter.GetString("endColText");
    }

    #region 业务功能
    /// <summary>
    /// 保留指定位数的小数
    /// </summary>
    [AjaxPro.AjaxMethod]
    public string Round(double number, int divisor, int digital)
    {
        // The integer divisor is promoted to double, so a divisor of zero gives Infinity or NaN
        // rather than an exception; for example, 1000 / 3 with digital 2 returns "333.33",
        // formatted in the current culture, and Math.Round throws if digital is outside 0 to 15.
        number = number / divisor;
        return Math.Round(number, digital).ToString();
    }
    #endregion


}
