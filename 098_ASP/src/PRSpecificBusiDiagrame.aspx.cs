/*
 * Serves the PR business diagram page. On load it checks the Code query value and the account's
 * option settings, picks which diagram the Diagram control shows, adds themed stylesheets to the
 * header and registers the page with AjaxPro. Page_Load calls InitControls, which reads ThemeName
 * to build stylesheet paths from the session skin. Client script later calls GetWorkPlanForm
 * through the AjaxPro proxy to fetch three capped lists of form, report and query links for a
 * module, each item carried as a PRWorkPlanFormView.
 */
using System;
using System.Collections.Generic;
using System.Runtime;
using System.Web;
using System.Web.SessionState;
using System.Web.UI.HtmlControls;
using AjaxPro;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Portal.DTO.WorkPlanForm;
using Ufida.T.EAP.Portal.Interface;
using Ufida.T.SM.SMWebControls.Diagram;

/// <summary>
/// AjaxPro exposes this page's AjaxMethod members to client script under this namespace name.
/// </summary>
[AjaxNamespace("_SpecificBusiDiagrame")]
public class Portal_Modules_PRSpecificBusiDiagrame : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlLink themeLink;
    /// <summary>
    /// InitControls sets its DiagramName on each load, and that name also decides whether the extra
    /// PR stylesheet is added.
    /// </summary>
    protected global::Ufida.T.SM.SMWebControls.Diagram.Diagram diag;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    #region 构造函数
    /// <summary>
    /// 构造函数
    /// </summary>
    public Portal_Modules_PRSpecificBusiDiagrame()
    {
    }
    #endregion

    private Ufida.T.EAP.CommonInterface.SystemManagement.AccountInfo accountInfo = (Ufida.T.EAP.CommonInterface.SystemManagement.AccountInfo)(Ufida.T.EAP.Aop.ServiceFactory.getService());

    /// <summary>
    /// 页面加载时，根据Url传过来的Code参数初始化流程图
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {

        //登录 
        UserInfo ctx = (Ufida.T.EAP.DataStruct.Context.UserInfo)Ufida.T.EAP.DataStruct.Context.TPContext.Current.User;
        //初始化页面
        InitControls(ctx);
        // The AJAX proxy script is registered on every load: a postback renders the page anew.
        Utility.RegisterTypeForAjax(typeof(Portal_Modules_PRSpecificBusiDiagrame));
    }
    public string ThemeName
    {
        get
        {

            // Convert.ToString turns a missing session entry into an empty string, so an absent or
            // empty Skin falls back to the Ufida theme; skin Blue gives
            // ~/portal/style/Blue/SpecificBusiDiagrame.css below.
            string skin = Convert.ToString(TPContext.Current.Session["Skin"]);

            if (string.IsNullOrEmpty(skin))
            {
                return "Ufida";
            }
            return skin;
        }
    }

    private void InitControls(UserInfo ctx)
    {
        // A missing Code becomes an empty string, which then fails the check below; the comparison
        // ignores case, so pr and Pr both pass.
        string code = Request["Code"] == null ? "" : Request["Code"].ToString();
        if (string.Compare(code, "PR", true) != 0)
        {
            throw new Exception("RequestUrl中没有Code参数");
        }
        Ufida.T.SM.AccountOption.Interface.IAccountOptionService accountOptionService =
        Ufida.T.EAP.Aop.ServiceFactory.getService() as Ufida.T.SM.AccountOption.Interface.IAccountOptionService;

        Ufida.T.SM.AccountInfo.DTO.AccInformationDTO PromotionEdition = null;
        PromotionEdition = accountOptionService.GetAccountInfo("SM", "Promotion");
        Ufida.T.SM.AccountInfo.DTO.AccInformationDTO PPSEdition = null;
        PPSEdition = accountOptionService.GetAccountInfo("SM", "PS");
        Ufida.T.SM.AccountInfo.DTO.AccInformationDTO ARetailEdition = null;
        ARetailEdition = accountOptionService.GetAccountInfo("SM", "Retail");
        Ufida.T.SM.AccountInfo.DTO.AccInformationDTO NARetailEdition = null;
        NARetailEdition = accountOptionService.GetAccountInfo("SM", "NewRetail");
        // The option must be exactly the string 1; any other value stops the page with the same
        // exception as a bad Code.
        if (PromotionEdition.Value != "1")
        {
            throw new Exception("RequestUrl中没有Code参数");
        }
        // Either retail option set to 1 selects PR_PS_DR; only when both are off does the plain
        // PR_PS diagram show.
        if (ARetailEdition.Value == "1" || NARetailEdition.Value == "1")
        {
            diag.DiagramName = "PR_PS_DR";
        }
        else
        {
            diag.DiagramName = "PR_PS";
        }

        HtmlLink link1 = new HtmlLink();
        link1.Href = "~/portal/style/" + ThemeName + "/SpecificBusiDiagrame.css";
        link1.Attributes["type"] = "text/css";
        link1.Attributes["rel"] = "stylesheet";

        // The base stylesheet is added for every diagram; the PR-specific one is added after it
        // only for PR_PS, so its rules come later in the header.
        this.Page.Header.Controls.Add(link1);

        if (diag.DiagramName=="PR_PS")
        {
            HtmlLink link = new HtmlLink();
            link.Href = "~/portal/style/" + ThemeName + "/SpecificBusiDiagrame_PR.css";
            link.Attributes["type"] = "text/css";
            link.Attributes["rel"] = "stylesheet";

            this.Page.Header.Controls.Add(link);
        }

    }
    /// <summary>
    /// 获取工作计划表单
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    [AjaxMethod]
    public Dictionary<string, List<PRWorkPlanFormView>> GetWorkPlanForm(string name)
    {
        // Short module keys from the client are mapped to the names the work plan service expects;
        // the checks are case-sensitive, and any other value, including an already full name,
        // passes through unchanged.
        if (name == "aa")
        {
            name = "BasicItem";
        }
        if (name == "st")
        {
            name = "Stock";
        }
        if (name == "pda")
        {
            name = "PDA";
        }
        if (name == "sa")
        {
            name = "Sales";
        }
        if (name == "pu")
        {
            name = "Purchase";
        }
        if (name == "arap")
        {
            name = "Business";
        }
        if (name == "cs")
        {
            name = "Bank";
        }
        if (name == "gl")
        {
            name = "GL";
        }
        if (name == "fireport")
        {
            name = "FiReport";
        }
        if (name == "mp")
        {
            name = "MP";
        }

        // The same module name is queried once per list type; each DataTable is read by the column
        // names Code, Name and RequestUrl below.
        IWorkPlanForm service = (IWorkPlanForm)ServiceFactory.getService();
        //常用单据 
        System.Data.DataTable formTable = service.GetWorkPlatFormList(name, ListType.NormalForm).DataTable;
        //常用报表
        System.Data.DataTable reportTable = service.GetWorkPlatFormList(name, ListType.NormalReport).DataTable;
        //日常查询
        System.Data.DataTable queryTable = service.GetWorkPlatFormList(name, ListType.RoutineQuery).DataTable;

        List<PRWorkPlanFormView> basiclist = new List<PRWorkPlanFormView>();
        List<PRWorkPlanFormView> voucherlist = new List<PRWorkPlanFormView>();
        List<PRWorkPlanFormView> reportlist = new List<PRWorkPlanFormView>();
        for (int i = 0; i < formTable.Rows.Count; i++)
        {
            // Checking the count before adding caps the list at 11 items in table order, so 15
            // rows yield rows 0 to 10.
            if (basiclist.Count >= 11)
            {
                break;
            }
            PRWorkPlanFormView portalview = new PRWorkPlanFormView();
            portalview.Code = formTable.Rows[i]["Code"].ToString();

            portalview.Text = formTable.Rows[i]["Name"].ToString();
            portalview.Url = formTable.Rows[i]["RequestUrl"].ToString();
            basiclist.Add(portalview);
        }
        for (int j = 0; j < reportTable.Rows.Count; j++)
        {
            // Normal reports are capped at 8 items and are returned under the Voucher key.
            if (voucherlist.Count >= 8)
            {
                break;
            }

            PRWorkPlanFormView porttableview = new PRWorkPlanFormView();
            porttableview.Code = reportTable.Rows[j]["Code"].ToString();

            porttableview.Text = reportTable.Rows[j]["Name"].ToString();
            porttableview.Url = reportTable.Rows[j]["RequestUrl"].ToString();
            voucherlist.Add(porttableview);
        }
        for (int k = 0; k < queryTable.Rows.Count; k++)
        {
            // Routine queries are capped at 8 items and are returned under the Report key.
            if (reportlist.Count >= 8)
            {
                break;
            }
            PRWorkPlanFormView worktableview = new PRWorkPlanFormView();

            worktableview.Code = queryTable.Rows[k]["Code"].ToString();

            worktableview.Text = queryTable.Rows[k]["Name"].ToString();
            worktableview.Url = queryTable.Rows[k]["RequestUrl"].ToString();
            reportlist.Add(worktableview);
        }



        // All three keys are added on every call, each with a list that may be empty, so every
        // response has the same shape.
        Dictionary<string, List<PRWorkPlanFormView>> res = new Dictionary<string, List<PRWorkPlanFormView>>();
        //基础资料
        res.Add("Basic", basiclist);
        res.Add("Voucher", voucherlist);
        res.Add("Report", reportlist);

        return res;



    }

}

/// <summary>
/// 工作计划转换类
/// 
/// </summary>
public class PRWorkPlanFormView
{   /// <summary>
    /// 顺序
    /// </summary>
    private string _code = string.Empty;
    /// <summary>
    /// 顺序
    /// </summary>
    public string Code
    {
        // Backing fields start as string.Empty, so a view whose properties are never set returns
        // empty strings rather than null.
        get { return _code; }
        set { _code = value; }
    }
    /// <summary>
    /// 名称
    /// </summary>
    private string _text = string.Empty;
    /// <summary>
    /// 名称
    /// </summary>
    public string Text
    {
        get { return _text; }
        set { _text = value; }
    }
    /// <summary>
    /// 连接
    /// </summary>
    private string _url = string.Empty;
    /// <summary>
    /// 连接
    /// </summary>
    public string Url
    {
        get { return _url; }
        set { _url = value; }
    }
}
