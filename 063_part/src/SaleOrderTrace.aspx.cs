/*
 * Serves the sales trace tool page and uses the per-user session cache as shared state with the
 * rest of the tool. The constructor-attached Load handler turns off browser caching and records in
 * the session whether the user came from the search page. Without FinishSearch=true and without a
 * source name, it clears the response, writes a minimal page that opens the search dialog, and
 * ends the response. With FinishSearch=true it resets the trace keys and, when a voucherID is
 * given, seeds the session to open that sales order. Page_Load builds the toolbar, emits script
 * variables and registers Ajax types; ClearMutex is an Ajax callback that wipes the session keys
 * again.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using AjaxPro;
using System.Collections.Generic;
using Ufida.T.EAP.VCache;
using Ufida.T.BAP.Util;
using Ufida.T.BAP.Web.Base;
using Ufida.T.BAP.Web;
using Ufida.T.BAP.ExceptionBase;
using Ufida.T.UIP.ExceptionBase;
using Ufida.T.EAP.UIP.SingleTree;
using System.Web.Services;
using Ufida.T.UIP.Util;
using Ufida.T.T50.DCCommon.Base;
using Ufida.T.UIP;


/// <summary>
/// 销售追溯工具
/// </summary>
[AjaxNamespace("SA_SaleOrderTraceTool")]
public class SA_Report_SaleOrderTraceTool_SaleOrderTrace : System.Web.UI.Page, IRequiresSessionState
{
    /// <summary>
    /// Control fields matched by id to the page markup; InitToolbar's script targets the element id
    /// toolbarContainer.
    /// </summary>
    protected HtmlHead Head1;
    protected HtmlGenericControl toolbarContainer;
    protected HtmlGenericControl divTool;
    protected HtmlForm form1;

    /// <summary>
    /// 获得默认Profile对象
    /// </summary>
    protected global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    /// <summary>
    /// 获得HttpApplication对象
    /// </summary>
    protected global::System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }

    /// <summary>
    /// 功能编码
    /// </summary>
    protected string BusinessCode
    {
        get
        {
            // The same SA8016 literal is also hard-coded in InitToolbar and in the SA8016_LastUrl
            // session key, so changing it here alone does not change those.
            return "SA8016";
        }
    }
    private string searchOql = string.Empty;
    /// <summary>
    /// Filled by LoadFunction in InitToolbar and then turned into the toolbar definition script.
    /// </summary>
    IUiFunction uiFunction = new TToolbarUiFunction();

    public SA_Report_SaleOrderTraceTool_SaleOrderTrace()
    {
        // Attaches the caching and routing handler to Load as a separate handler from Page_Load.
        this.Load += new EventHandler(SA_Report_SaleOrderTraceTool_SaleOrderTrace_Load);
    }

    /// <summary>
    /// 当前sessionCache
    /// </summary>
    public SessionCacheBase contexSession
    {
        // All contexSession reads and writes go through this per-user cache; the as-cast gives
        // null if the cache is not a SessionCacheBase.
        get { return SessionCacheHelper.UserCache as SessionCacheBase; }
    }

    /// <summary>
    /// 页面初始化
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void SA_Report_SaleOrderTraceTool_SaleOrderTrace_Load(object sender, EventArgs e)
    {
        try
        {
            //防止浏览器缓存，用户刷新后直接返回成已提交未审核状态
            Response.Buffer = true;
            // An expiry in the past together with no-cache and no-store makes a refresh fetch the
            // page again instead of showing a stored copy.
            Response.ExpiresAbsolute = System.DateTime.Now.AddDays(-1);
            Response.Cache.SetExpires(System.DateTime.Now.AddDays(-1));
            Response.Expires = 0;
            Response.CacheControl = "no-cache";
            Response.Cache.SetNoStore();

            //注册css样式
            Ufida.T.SM.UIP.Base.BasePage basePage = new Ufida.T.SM.UIP.Base.BasePage();
            basePage.RegCtlCss(this);
            string lstUrl = Request.UrlReferrer == null ? string.Empty : Request.UrlReferrer.ToString();
            if (lstUrl.IndexOf("BAPView/Search.aspx?") > 0) //从查询界面跳转
            {
                contexSession["IsPostBack"] = true;
            }
            else
            {
                contexSession["IsPostBack"] = false;
            }
            // Taken when FinishSearch is missing or is anything other than "true" in any letter
            // case.
            if (string.IsNullOrEmpty(System.Web.HttpContext.Current.Request.QueryString["FinishSearch"])
                || System.Web.HttpContext.Current.Request.QueryString["FinishSearch"].ToLower() != "true")
            {

                string url = "SA/Report/SaleOrderTraceTool/SaleOrderTrace.aspx";
                // If RawUrl is "/app/SA/Report/SaleOrderTraceTool/SaleOrderTrace.aspx?a=1", the
                // index is 5 and LastUrl becomes "SA/Report/...aspx?a=1"; if the path is absent,
                // IndexOf returns -1, Substring throws, and the catch passes it to
                // HandleException.
                int urlStartIndex = this.Request.RawUrl.IndexOf(url);
                contexSession["SA8016_LastUrl"] = this.Request.RawUrl.Substring(urlStartIndex);
                contexSession["FromSourceName"] = System.Web.HttpContext.Current.Request.QueryString["FromSourceName"];
                contexSession["CustomerId"] = System.Web.HttpContext.Current.Request.QueryString["partnerID"];
                #region 普通方式直接打开销售追溯跳出选择框
                // Only a plain open with no FromSourceName gets the dialog page; with a source
                // name, execution falls through and the normal page renders.
                if (string.IsNullOrEmpty(System.Web.HttpContext.Current.Request.QueryString["FromSourceName"])) //普通方式打开
                {
                    #region 获取选择框参数
                    string skin = SessionStateManager.GetSession<string>("Skin");
                    string dialogTitle = this.GetGlobalResourceObject("AA", "AA_PriceStrategy_001").ToString();
                    StringBuilder sb = new StringBuilder();
                    // Discards anything already buffered so the response holds only the hand-built
                    // page below.
                    System.Web.HttpContext.Current.Response.Clear();
                    sb.Append("(function(){");
                    // Re-queues itself with setTimeout 0 until the document has finished loading,
                    // so TWindow from the included scripts exists before Open is called.
                    sb.Append("if(document.readyState == 'complete'){");
                    sb.Append("var url = '../../../BAPView/Search.aspx?sysId=SA&mId=SAOrderTrace&pId=voucherSearchView&a=1';");
                    sb.Append("var args = ");
                    //不能删除添加传入的查询pid名称
                    //不能删除添加传入的基础样式
                    sb.Append("'SearchNodeName=" + "SaleOrderTraceTool_Search" +
                        "&Style=Advanced';");
                    // The resource title is placed inside a single-quoted JavaScript string;
                    // cancelling the dialog calls top.onclosetab.
                    sb.Append("TWindow.Open({ID:'searchWindow',Url:url+'?'+args,Title:'" + dialogTitle + "',Width:490,Height:485,Modal:true,Cancel:top.onclosetab});");
                    sb.Append("}else{window.setTimeout(arguments.callee,0);}");
                    sb.Append("})();");
                    #endregion
                    // The session skin name is substituted into the theme stylesheet path.
                    string prefix = @"<link type=""text/css"" rel=""stylesheet"" href=""../../../App_Themes/{skin}/common.css""></link>";
                    prefix = prefix.Replace("{skin}", skin);
                    System.Web.HttpContext.Current.Response.Write(prefix);
                    //在bap中BAPView\Base\Js\JSBase.js里面的TComponentBase定义了TWindow对象，Open方法
                    string template = "<script type='text/javascript' src='{Base}'></script>";
                    //导入util
                    string templateJs = "<script type='text/javascript' src='{TP}'></script>";
                    //导入TP
                    string messageBoxJs = "<script type='text/javascript' src='{MessageBox}'></script>";
                    //弹出窗口的提示类
                    string startupScript = "<script type='text/javascript'>{Startup}</script>";
                    //启动代码
                    System.Web.HttpContext.Current.Response.Write("<html><head>");
                    //BAP base 模板
                    System.Web.HttpContext.Current.Response.Write(templateJs.Replace("{TP}", "../../../js/Challenger.js"));
                    // The same script file fills both the base and message-box templates.
                    System.Web.HttpContext.Current.Response.Write(template.Replace("{Base}", "Js/SaleOrderTraceCommonJs.js"));
                    System.Web.HttpContext.Current.Response.Write(messageBoxJs.Replace("{MessageBox}", "Js/SaleOrderTraceCommonJs.js"));
                    System.Web.HttpContext.Current.Response.Write(startupScript.Replace("{Startup}", sb.ToString()));
                    System.Web.HttpContext.Current.Response.Write(
                        @"</head><body><script type=""text/javascript"">document.oncontextmenu=function(){event.returnValue=true;}; document.onkeydown = function(){if(event.keyCode==27){if(top.onclosetab) top.onclosetab();}}</script></body></html>");
                    // Stops page processing here, so the normal markup and Page_Load output are
                    // not sent after the dialog page.
                    System.Web.HttpContext.Current.Response.End();
                }
                #endregion
            }
            else if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request.QueryString["FinishSearch"])
                && System.Web.HttpContext.Current.Request.QueryString["FinishSearch"].ToLower() == "true")
            {
                // Clears values left by an earlier open before the search results are shown.
                contexSession["FromSourceName"] = "";
                contexSession["CustomerId"] = "";
                contexSession["BingData"] = null;
                //这里打开销售订单\采购订单的关联关系穿透页面
                #region 其他页面相关联的跳转到销售追溯中的 打开单据
                if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request.QueryString["voucherID"]))
                {
                    string url = "SA/Report/SaleOrderTraceTool/SaleOrderTrace.aspx";
                    int urlStartIndex = this.Request.RawUrl.IndexOf(url);
                    contexSession["SA8016_LastUrl"] = this.Request.RawUrl.Substring(urlStartIndex);
                    contexSession["TreeNodeType"] = "SaleOrder";
                    contexSession["ID"] = System.Web.HttpContext.Current.Request.QueryString["voucherID"];
                    contexSession["BingData"] = true;
                    if (contexSession["queryParameters"] != null)
                    {
                        contexSession["queryParameters"] = null;
                    }
                }
                #endregion
            }
        }
        catch (Exception ex)
        {
            // All errors from this handler go to the shared sale exception handler.
            this.HandleException(ex);
        }
    }

    /// <summary>
    /// 清除当前界面占用的mutex
    /// </summary>
    [AjaxMethod()]
    public void ClearMutex()
    {
        // Drops the stored current URL; the ToString call only reads the value.
        if (contexSession["SA8016_CurrentUrl"] != null)
        {
            contexSession["SA8016_CurrentUrl"].ToString();
            contexSession["SA8016_CurrentUrl"] = null;
        }
        if (contexSession["queryParameters"] != null)
        {
            contexSession["queryParameters"] = null;
        }
        // Passing null through SetSessionValue stores null under each tab and selection key.
        this.SetSessionValue("tabStockMpSelected", null);
        this.SetSessionValue("voucherTypeSelectValue", null);
        this.SetSessionValue("saleOrderAndPurchaseVoucherTypeValue", null);
        this.SetSessionValue("tabs", null);
        // Resets the Ajax-request flag last, after all other keys are cleared.
        contexSession["IsAjaxRquest"] = false;
    }

    /// <summary>
    /// 设置SessionValue
    /// </summary>
    public void SetSessionValue(string key, Dictionary<string, string> value)
    {
        // Stores the dictionary under the key in the shared user cache, replacing any earlier
        // value; null is stored as is.
        contexSession[key] = value;
    }

    /// <summary>
    /// 页面事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The toolbar script is registered only on the first request, not on postbacks.
        if (!this.Page.IsPostBack)
        {
            InitToolbar();
        }
        // Script variables and Ajax proxies are registered on every request, postbacks included.
        ResponseScripts();
        RegisterEvent();
    }

    /// <summary>
    /// 初始化Toolbar
    /// </summary>
    void InitToolbar()
    {
        uiFunction.LoadFunction("SA8016" , 4);
        // The returned script is inserted as the third argument of Toolbar.Create, so it must be a
        // valid JavaScript expression.
        string script = uiFunction.GetScript();

        string createScript = "$T.Bap.UI.Toolbar.Create('toolbarContainer','SAToolbarClick',{0});";
        createScript = string.Format(createScript, script);
        // The fixed key "__toolbar" lets the startup script register only once per page.
        this.Page.ClientScript.RegisterStartupScript(this.Page.GetType(), "__toolbar", createScript, true);
        Ufida.T.BAP.Web.Util.HelpControl.PutContainer(this.Form, HttpContext.Current.Request.Url.ToString());

    }

    /// <summary>
    /// 注册事件
    /// </summary> 
    void RegisterEvent()
    {
        // Generates client proxies so page script can call ClearMutex and the print and
        // precondition helpers over AjaxPro.
        AjaxPro.Utility.RegisterTypeForAjaxNonDefaultScript(typeof(Ufida.T.UIP.Util.ListPrintHelper));
        AjaxPro.Utility.RegisterTypeForAjaxNonDefaultScript(this.GetType());
        AjaxPro.Utility.RegisterTypeForAjaxNonDefaultScript(typeof(PagePreConditionManager));
    }

    private void ClearTreeSearchCondition()
    {
        // Clears the tree query held in ViewState, so GetQueryParameters returns an empty
        // dictionary afterwards.
        this.ViewState["queryParameters"] = null;
    }
    /// <summary>
    /// 获取树形查询参数
    /// </summary>
    /// <returns></returns>
    private Dictionary<string, object> GetQueryParameters()
    {
        Dictionary<string, object> queryParameters = new Dictionary<string, object>();
        // Falls back to a new empty dictionary when nothing is stored; a stored value of another
        // type becomes null through the as-cast.
        if (this.ViewState["queryParameters"] != null)
        {
            queryParameters = this.ViewState["queryParameters"] as Dictionary<string, object>;
        }
        return queryParameters;
    }

    protected void HandleException(Exception e)
    {
        #region 销售订单的泛化页面处理未知异常时，同样是弹出错误对话框

        // Hands the exception to the common sale utility, which shows the error dialog.
        CommonSaleUtil.GetInstance().ExceptionHandle(e);

        #endregion
    }


    #region 脚本响应
    /// <summary>
    /// 响应脚本
    /// </summary>
    private void ResponseScripts()
    {
        // Reuses the search dialog title resource as the search tab name.
        string tabName = this.GetGlobalResourceObject("AA", "AA_PriceStrategy_001").ToString();
        string tabNamePrint = this.GetGlobalResourceObject("SA", "ClientTip_Common_SaleOrderTrace_TreeName").ToString();
        // Emits the pre-tab-creation template plus two global variables, with both resource texts
        // placed inside single-quoted strings.
        ClientScript.RegisterClientScriptBlock(this.GetType(), "", "<script>" + PagePreConditionManager.OnbeforcreatetabTemplate + "var searchtabName='" + tabName + "'; var printPageTitle='" + tabNamePrint + "';</script>");
    }

    #endregion

    public DataTable CopyData(DataTable dataStruct)
    {
        // Builds a new table that copies only each column's name and type, not keys, defaults or
        // expressions.
        DataTable dtResult = new DataTable();

        foreach (DataColumn col in dataStruct.Columns)
        {
            DataColumn newCol = new DataColumn();
            newCol.ColumnName = col.ColumnName;
            newCol.DataType = col.DataType;

            dtResult.Columns.Add(newCol);
        }

        foreach (DataRow rowSource in dataStruct.Rows)
        {
            DataRow rowTarget = dtResult.NewRow();

            // Copies cell by cell by column name; a failing assignment is swallowed and leaves
            // that cell at its default, so one bad value does not stop the row.
            foreach (DataColumn col in dataStruct.Columns)
            {
                try
                {
                    rowTarget[col.ColumnName] = rowSource[col.ColumnName];
                }
                catch
                {
                }
            }

            // Every source row is added, even one whose cells all failed to copy, so the result
            // has as many rows as the input.
            dtResult.Rows.Add(rowTarget);
        }

        return dtResult;
    }
}
