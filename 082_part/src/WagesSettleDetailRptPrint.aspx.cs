/*
 * Shows the selected employees in a grid for printing. Page_Load fills the idPersons field with a
 * comma-separated list of employee codes. The list comes from a temporary cache entry when
 * cacheKeyIdPersons is given, and from the idPersons query value otherwise. The page then builds
 * the grid columns, loads the matching person rows by code and registers the page type for AJAX.
 * InitGrid runs before LoadData, so the ItemID, ItemCode and ItemName columns exist when the table
 * is bound.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Cache.Interface;
using Ufida.T.EAP.CF.DataAccess;
using Ufida.T.EAP.DataAccess;
using Ufida.T.EAP.Exceptions;
using System.Data;
using AjaxPro;
using Smart.Web.UI.WebControls;
using Ufida.T.EAP.VCache;
using Ufida.T.EAP.WebControls.Grid;
using Ufida.T.AA.Interface;

public class DragDesign_WagesSettleDetailRptPrint : Ufida.T.EAP.BasePage, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlInputButton cancel_btn;
    protected MelverelGrid gridItem;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }

    protected HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }

    /// <summary>
    /// Comma-separated employee codes for this request, set in Page_Load and read by SelectTable.
    /// </summary>
    private string idPersons;

    protected void Page_Load(object sender, EventArgs e)
    {
        string key = Request.QueryString["cacheKeyIdPersons"];
        if (!string.IsNullOrEmpty(key))
        {
            ICacheService cacheSer = ServiceFactory.getService() as ICacheService;
            idPersons = Convert.ToString(cacheSer.Get(key, DataType.String, CacheLevel.Temp));
            // The cache entry is removed right after it is read, so each key supplies the list for
            // one load.
            cacheSer.Delete(key, DataType.String, CacheLevel.Temp);
        }
        else
        {
            idPersons = Request.QueryString["idPersons"];
        }

        // An empty list only triggers the browser alert; the grid is still built and loaded, and
        // SelectTable then filters with code in ('').
        if (string.IsNullOrEmpty(idPersons))
        {
            Response.Write("<script language='javascript'>top.alert('请勾选需要打印的员工！');</script>");
        }

        InitGrid();
        LoadData();
        ResponseScriptAfter();
    }

    #region grid操作

    /// <summary>
    /// 初始化网格
    /// </summary>
    private void InitGrid()
    {
        gridItem.OnValueChange = "onValueChangeHandler";
        gridItem.AfterClientDTOBind = "AfterClientDTOBind";

        #region 录入员工

        TextBoxColumn cl_ItemID1 = new TextBoxColumn("ItemID", "员工ID");
        cl_ItemID1.DataType = typeof(string).ToString();
        cl_ItemID1.ReadOnly = true;
        cl_ItemID1.Width = Unit.Pixel(10);
        // Hidden column that carries the person id of each row alongside the visible code and
        // name.
        cl_ItemID1.Visible = false;
        gridItem.Columns.Add(cl_ItemID1);

        TextBoxColumn cl_ItemCode1 = new TextBoxColumn("ItemCode", "员工编码");
        cl_ItemCode1.DataType = typeof(string).ToString();
        cl_ItemCode1.ReadOnly = true;
        cl_ItemCode1.Width = Unit.Pixel(150);
        cl_ItemCode1.Visible = true;
        gridItem.Columns.Add(cl_ItemCode1);

        TextBoxColumn cl_ItemName1 = new TextBoxColumn("ItemName", "员工姓名");
        cl_ItemName1.DataType = typeof(string).ToString();
        cl_ItemName1.ReadOnly = true;
        cl_ItemName1.Width = Unit.Pixel(150);
        cl_ItemName1.Visible = true;
        cl_ItemName1.UserPrompt = string.Empty;
        gridItem.Columns.Add(cl_ItemName1);

        #endregion
    }

    /// <summary>
    /// 加载网格数据
    /// </summary>
    private void LoadData()
    {
        DataTable table = SelectTable();
        gridItem.DataSource = table;
        gridItem.DataBind();
        // Row headers and per-row checkboxes let the user tick employees in the bound grid.
        gridItem.RowHeaderVisible = true;
        gridItem.FrozenMultiSelect = true; 
        gridItem.ShowRowCheckBox = true;
    }

    /// <summary>
    /// 查询表格数据
    /// </summary>
    /// <returns></returns>
    private DataTable SelectTable()
    {
        DataTable Table = new DataTable();
        Table.Columns.Add("ItemID");
        Table.Columns.Add("ItemCode");
        Table.Columns.Add("ItemName");

        string codeList = string.Empty;
        // A null list is treated as empty, and splitting always yields at least one entry, even if
        // that entry is empty.
        string[] strRows = (idPersons ?? string.Empty).Split(',');
        foreach (string str in strRows)
        {
            // Each code is wrapped in single quotes with any inner quote doubled; for "A01,B'2"
            // the list becomes 'A01','B''2', and the trailing comma is trimmed below.
            codeList += string.Format("'{0}',", str.Replace("'", "''"));
        }
        string sql = "code in ({0}) order by code";
        // With that example the filter reads code in ('A01','B''2') order by code and is passed to
        // FindTable, which is asked for the id, code and name fields.
        sql = string.Format(sql, codeList.TrimEnd(','));
        IPersonService perSer = ServiceFactory.getService() as IPersonService;
        Ufida.T.EAP.Data.UFTable upTable = perSer.FindTable("id,code,name", sql);
        // A null or empty result leaves the table with its three columns and no rows, so the grid
        // binds empty.
        if (upTable != null && upTable.Count > 0)
        {
            for (int i = 0; i < upTable.Count; i++)
            {
                DataRow dr = Table.NewRow();
                dr["ItemID"] = upTable[i]["id"].ToString();
                dr["ItemCode"] = upTable[i]["code"].ToString();
                dr["ItemName"] = upTable[i]["name"].ToString();
                Table.Rows.Add(dr);
            }
        }
        return Table;

    }

    #endregion

    /// <summary>
    /// Registers this page class for AJAX proxy script so client code can call it.
    /// </summary>
    private void ResponseScriptAfter()
    {
        //AJAX相关
        Utility.RegisterTypeForAjaxNonDefaultScript(typeof(DragDesign_WagesSettleDetailRptPrint)); //AJAX代理
    }
}
