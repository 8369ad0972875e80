/*
 * Serves a three-level tree for tracing sales orders: customers at the root, their sales orders
 * below, and each order's inventory lines below that. Page_Load turns off caching, registers the
 * page with AjaxPro, checks the login and writes localized script variables. The browser then
 * calls GetTreeNodesData with the type and id of the node being expanded. That method builds a
 * where clause from the per-user session cache, the saved search plan, row permissions and the
 * marketing-organization expansion, and returns the matching rows from the sale order service.
 */
using System;
using System.Collections.Generic;

using System.Web;
using System.Web.UI;

using System.Web.UI.WebControls;
using System.Text;

using AjaxPro;
using Ufida.T.EAP.VCache;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.QueryExt.Interface;
using Ufida.T.SA.Interface;
using Ufida.T.SA.UIP;
using System.Data;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.QueryExt.DTO;
using Ufida.T.SA.Report.Interface;
using System.Collections.Specialized;
using Ufida.T.EAP.Query.Interface;

[AjaxNamespace("SaleOrderTraceTree")]
public class SA_Report_SaleOrderTraceTool_SaleOrderTraceTree : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Created once per page instance and shared by Page_Load-time requests and every AjaxPro call
    /// that builds a where clause from the "SA_SaleOrderTraceRpt" search plan.
    /// </summary>
    private ISearchService searchService = ServiceFactory.getService() as ISearchService;
    private string searchOql = string.Empty;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    private UserInfo userInfo;

    /// <summary>
    /// Names the node kinds the tree uses; GetTreeNodesData compares nodeType against the same
    /// literal strings, so renaming a value here alone does not change dispatch.
    /// </summary>
    public class TreeNodeType
    {
        public const string Root = "Root";
        public const string Customer = "Customer";            
        public const string SaleOrder = "SaleOrder";
        public const string SaleOrderDetailDTO = "SaleOrderDetailDTO";
    }

    protected new System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
    }

    protected new System.Web.HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }

    public string UserName
    {
        get { return userInfo.UserName; }
    }

    private string UserID
    {
        get { return userInfo.UserID; }
    }
    /// <summary>
    /// Per-user session cache read by GetTreeNodesData for the keys SA8016_LastUrl, FromSourceName,
    /// CustomerId, IsPostBack and IsLaborCost.
    /// </summary>
    public SessionCacheBase contexSession
    {
        get
        {

            SessionCacheBase retSession = SessionCacheHelper.UserCache as SessionCacheBase;

            return retSession;
        }
    }
    /// <summary>
    /// Runs on each page request; the AjaxPro registration must happen here for the browser to
    /// reach GetTreeNodesData.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        Response.Buffer = true;
        Response.ExpiresAbsolute = System.DateTime.Now.AddDays(-1);
        Response.Cache.SetExpires(System.DateTime.Now.AddDays(-1));
        Response.Expires = 0;
        Response.CacheControl = "no-cache";
        Response.Cache.SetNoStore();

        AjaxPro.Utility.RegisterTypeForAjax(this.GetType());

        // userInfo is set here only, so UserName and UserID are valid only after Page_Load has
        // run.
        userInfo = TPContext.Current.User as UserInfo;

        try
        {
            if (!userInfo.IsLogin)
            {
                throw new SessionException();
            }

        }
        catch (Exception exc)
        {
            HandleException(exc);
        }

        // Runs even when the login check threw, because the exception is passed to HandleException
        // rather than rethrown.
        ResponseScripts();

    }

    /// <summary>
    /// Emits the resource strings as global JavaScript variables in one script block keyed
    /// "ExceptionScript", so registering it again on the same page has no further effect.
    /// </summary>
    private void ResponseScripts()
    {
        StringBuilder jsBuilder = new StringBuilder();

        jsBuilder.Append("var UASessionException='" + GetGlobalResourceObject("UA", "UASessionException").ToString() + "';");
        jsBuilder.Append("var InformationTitle='" + GetGlobalResourceObject("SA", "ClientTip_Common_Information").ToString() + "';");
        jsBuilder.Append("var TreeName=\"" + GetGlobalResourceObject("SA", "ClientTip_Common_SaleOrderTrace_TreeName").ToString() + "\";");

        ClientScript.RegisterClientScriptBlock(this.GetType(), "ExceptionScript", "<script type='text/javascript'>" + jsBuilder.ToString() + "</script>");
    }

    /// <summary>
    /// AjaxPro entry point; returns null when the user is not logged in and an empty table for an
    /// unknown nodeType.
    /// </summary>
    [AjaxMethod()]
    public DataTable GetTreeNodesData(string nodeType, string id)
    {
        UserInfo userInfo = TPContext.Current.User as UserInfo;

        //取上级URL，分析ID
        string preUrl = "SA/Report/SaleOrderTraceTool/SaleOrderTrace.aspx?";
        // The stored URL must be a string that starts with the trace page prefix; stripping that
        // prefix leaves a bare query string for ParseQueryString, and a null or shorter value
        // throws.
        string lastUrl = (contexSession["SA8016_LastUrl"] as string).Remove(0, preUrl.Length);
        NameValueCollection queryString = HttpUtility.ParseQueryString(lastUrl);
        string partnerID = null;
        string voucherID = string.Empty;
        // partnerID is taken from the URL only when both the URL and the session carry a source
        // name; otherwise it stays null and no single-customer filter is added at the root.
        if (!string.IsNullOrEmpty(queryString["FromSourceName"])
            && contexSession["FromSourceName"] != null
            && contexSession["FromSourceName"] != "")
        {
            partnerID = queryString["partnerID"];
        }
        if (!string.IsNullOrEmpty(queryString["voucherID"]))
        {
            voucherID = queryString["voucherID"];
        }

        string UserID = string.Empty;
        // A null userInfo also lands in this catch through its NullReferenceException, so both
        // cases return null to the client.
        try
        {
            if (!userInfo.IsLogin)
            {
                throw new SessionException();
            }

            UserID = userInfo.UserID;
        }
        catch (Exception)
        {
            return null;
        }

        ISaleOrderService soService = ServiceFactory.getService() as ISaleOrderService;

        //加载树节点
        string sql = string.Empty;

        string fromSourceName = contexSession["FromSourceName"] == null ? "" : contexSession["FromSourceName"].ToString();
        string customerId = contexSession["CustomerId"] == null ? "" : contexSession["CustomerId"].ToString();

        //是否已经按照客户全部销售订单跟踪链条查询且第一次打开页面
        if (fromSourceName.Length > 0 && fromSourceName == "CustomerCentre" && !(bool)contexSession["IsPostBack"])
        {
            sql = searchService.GetCurrentSearchPlanSQLWhere("SA_SaleOrderTraceRpt", default(SearchStyle));//获取当前查询条件
            // First day of the current month: on day 17, AddDays(-16) lands on day 1.
            string begin = TPDateTime.ToString(DateTime.Now.AddDays(-System.DateTime.Now.Day + 1), TPDateTime.ToStringStyle.ISO);
            // Last day of the current month: a month ahead falls on day 28, say, and subtracting
            // 28 days steps back to this month's last day, which also handles months of different
            // lengths.
            string end = TPDateTime.ToString((System.DateTime.Now.AddMonths(1).AddDays(-System.DateTime.Now.AddMonths(1).Day)), TPDateTime.ToStringStyle.ISO);
            // The end bound gets 23:59:59 so orders from any time on the last day are included.
            sql += " and SaleOrder.VoucherDate >= '" + begin + "' and SaleOrder.VoucherDate <= '" + end + " 23:59:59' ";
            if (!string.IsNullOrEmpty(customerId))
            {
                sql = sql + " and SaleOrder.idcustomer='" + EscapeSqlValue(customerId) + "' ";
            }
        }
        else
        {
            sql = searchService.GetCurrentSearchPlanSQLWhere("SA_SaleOrderTraceRpt", SearchStyle.Current);//获取当前查询条件 
        }

        // A voucher id from the URL replaces the whole clause built so far, so on first load the
        // tree shows only that order and ignores the search plan and the date range.
        if (!string.IsNullOrEmpty(voucherID) && !(bool)contexSession["IsPostBack"])
        {              
            sql = "  SaleOrder.ID='" + EscapeSqlValue(voucherID) + "' ";
        }

        // Appended after every branch above, so from here on sql is never empty and always ends
        // with a condition.
        sql = sql + " and SaleOrder.VoucherState <> '181'";
        // "02" keeps only inventory not marked as labor cost, "03" keeps only labor-cost
        // inventory, and any other value adds no filter.
        if (Convert.ToString(contexSession["IsLaborCost"]) == ("02"))
        {    //人工成本联查过来的过滤掉人工成本的存货
            sql = sql + " and Inventory.IsLaborCost=0 ";
        }
        else if (Convert.ToString(contexSession["IsLaborCost"]) == ("03"))
        {    //人工成本联查过来的只包括人工成本的存货
            sql = sql + " and Inventory.IsLaborCost=1 ";
        }
        if (nodeType == "Root")
        {
            //根节点客户
            string tempColumn = " distinct SaleOrder.idCustomer,SaleOrder.Customer.Code,SaleOrder.Customer.Name";

            string rowAuth = SAHelper.GetRowAuth("75");//客户
            if (!string.IsNullOrEmpty(rowAuth))
            {
                if (!string.IsNullOrEmpty(partnerID) && partnerID != "undefined" && partnerID != "null")
                {
                    // The permission list is a quoted, comma-separated id list; removing the
                    // quotes and splitting lets partnerID be checked for membership before the
                    // query narrows to that one customer.
                    string[] myId = rowAuth.Replace("'", "").Split(',');
                    List<string> strlist = new List<string>(myId);
                    if (strlist.Contains(partnerID))
                    {
                        sql = sql + " and SaleOrder.idcustomer='" + partnerID + "'";
                    }
                }
                else
                {
                    sql = sql + "and SaleOrder.idcustomer in (" + rowAuth + " )";
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(partnerID) && partnerID != "undefined" && partnerID != "null")
                {
                    sql = sql + " and SaleOrder.idcustomer='" + EscapeSqlValue(partnerID) + "'";
                }
            }
            // Orders with no department or clerk stay visible under these permissions; only a set
            // but unpermitted value hides them.
            rowAuth = SAHelper.GetRowAuth("240");//部门
            if (!string.IsNullOrEmpty(rowAuth))
            {
                sql = sql + "and ( SaleOrder.idDepartment is null or SaleOrder.idDepartment in (" + rowAuth + " ))";
            }

            rowAuth = SAHelper.GetRowAuth("96");//业务员
            if (!string.IsNullOrEmpty(rowAuth))
            {
                sql = sql + "and (SaleOrder.idClerk is Null OR SaleOrder.idClerk in (" + rowAuth + " ))";
            }

            rowAuth = SAHelper.GetRowAuth("551");//制单人
            if (!string.IsNullOrEmpty(rowAuth))
            {
                sql = sql + "and SaleOrder.makerId in (" + rowAuth + " )";
            }

            rowAuth = SAHelper.GetRowAuth("241");//存货
            if (!string.IsNullOrEmpty(rowAuth))
            {
                sql = sql + "and SaleOrderDetailDTO.idinventory IN (" + rowAuth + ")";
            }

            //营销组织子孙层级计算
            if (!(fromSourceName.Length > 0 && fromSourceName == "CustomerCentre"))
            {
                // The service returns the complete rewritten where clause, so this must run before
                // the order by is appended.
                sql = GetChildMarketingOrganSql("SaleOrder.IdmarketingOrgan", sql,
                    searchService.GetCurrentSearchPlan("SA_SaleOrderTraceRpt", SearchStyle.Current, userInfo.UserID));
            }

            sql += " order by [SaleOrder.Customer].Code asc ";

            UFTable ufTable = soService.FindDetailTableNoID(tempColumn, sql);
            return ufTable.DataTable;

        }
        // Children of a customer node: id is the customer id, and each row is one order with its
        // date, department and clerk.
        if (nodeType == "Customer")
        {
            //子节点销售订单
            string tempColumn = " distinct SaleOrder.ID,SaleOrder.Code,SaleOrder.VoucherDate,SaleOrder.Department.Name,SaleOrder.Clerk.Name";

            // The customer node repeats the customer, department, clerk, maker and inventory
            // permissions, so an order hidden at the root stays hidden when expanded.
            if (sql == string.Empty)
            {
                sql = ("SaleOrder.idCustomer='" + EscapeSqlValue(id) + "'");
            }
            else
            {
                sql = sql + (" and SaleOrder.idCustomer='" + EscapeSqlValue(id) + "'");
            }
            string rowAuth = SAHelper.GetRowAuth("75");//客户
            if (!string.IsNullOrEmpty(rowAuth))
            {
                sql = sql + " and SaleOrder.idcustomer in (" + rowAuth + " )";
            }

            rowAuth = SAHelper.GetRowAuth("240");//部门
            if (!string.IsNullOrEmpty(rowAuth))
            {
                sql = sql + "and ( SaleOrder.idDepartment is null or SaleOrder.idDepartment in (" + rowAuth + " ))";
            }

            rowAuth = SAHelper.GetRowAuth("96");//业务员
            if (!string.IsNullOrEmpty(rowAuth))
            {
                sql = sql + "and (SaleOrder.idClerk is Null OR SaleOrder.idClerk in (" + rowAuth + " ))";
            }

            rowAuth = SAHelper.GetRowAuth("551");//制单人
            if (!string.IsNullOrEmpty(rowAuth))
            {
                sql = sql + "and SaleOrder.makerId in (" + rowAuth + " )";
            }

            rowAuth = SAHelper.GetRowAuth("241");//存货
            if (!string.IsNullOrEmpty(rowAuth))
            {
                sql = sql + "and SaleOrderDetailDTO.idinventory IN (" + rowAuth + ")";
            }

            var searchPlanInfo = searchService.GetCurrentSearchPlan("SA_SaleOrderTraceRpt", SearchStyle.Current, UserID);
            //是否包含关闭的单据
            var item = searchPlanInfo.SearchPlanItems["ContainCloseVoucherState"];
            var isContainClosedVouchers = true;
            if (item != null)
            {
                // A blank BeginValue falls back to the item's default; only the text "1" counts as
                // including closed orders, and a missing item includes them.
                isContainClosedVouchers = Convert.ToBoolean((item.BeginValue == "" ? item.SearchItem.BeginDefault : item.BeginValue) == "1" ? true : false);

            }
            if (!isContainClosedVouchers)
            {
                sql += " and SaleOrder.VoucherState<>'231'";
            }

            //营销组织子孙层级计算
            if (!(fromSourceName.Length > 0 && fromSourceName == "CustomerCentre"))
            {
                sql = GetChildMarketingOrganSql("SaleOrder.IdmarketingOrgan", sql,
                     searchService.GetCurrentSearchPlan("SA_SaleOrderTraceRpt", SearchStyle.Current, userInfo.UserID));
            }

            sql += "order by SaleOrder.VoucherDate";

            UFTable ufTable = soService.FindDetailTableNoID(tempColumn, sql);
            return ufTable.DataTable;
        }
        else if (nodeType == "SaleOrder")
        {
            //销售订单下的存货明细

            string tempColumn = " distinct Inventory.ID,Inventory.Code,Inventory.Name,Inventory.Specification,SaleOrderDetailDTO.ID";
            string rowAuth = SAHelper.GetRowAuth("241");//存货
            if (!string.IsNullOrEmpty(rowAuth))
            {
                sql = sql + "and SaleOrderDetailDTO.idinventory IN (" + rowAuth + ")";
            }

            if (sql == string.Empty)
            {
                sql = ("SaleOrder.id='" + EscapeSqlValue(id) + "'");
            }
            else
            {
                sql = sql + (" and SaleOrder.id='" + EscapeSqlValue(id) + "'");
            }

            //营销组织子孙层级计算
            if (!(fromSourceName.Length > 0 && fromSourceName == "CustomerCentre"))
            {
                sql = GetChildMarketingOrganSql("SaleOrder.IdmarketingOrgan", sql,
                    searchService.GetCurrentSearchPlan("SA_SaleOrderTraceRpt", SearchStyle.Current, userInfo.UserID));
            }

            UFTable ufTable = soService.FindDetailTableNoID(tempColumn, sql);
            return ufTable.DataTable;
        }
        return new DataTable();
    }

    /// <summary>
    /// Doubles single quotes so a value stays one SQL string literal: O'Neil becomes O''Neil; null
    /// is returned unchanged.
    /// </summary>
    private static string EscapeSqlValue(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    protected void HandleException(Exception e)
    {
    }
    /// <summary>
    /// 递归查询营销组织层级子孙营销组织
    /// </summary>
    /// <param name="fieldName">营销组织查询字段，如：SaleOrder.IdmarketingOrgan </param>
    public static string GetChildMarketingOrganSql(string fieldName, string where, SearchPlanInfo searchPlanInfo)
    {
        var reportService = ServiceFactory.getService() as ISaleOrderTraceToolService;
        return reportService.GetChildMarketingOrganSql(fieldName, where, searchPlanInfo);
    }
}
