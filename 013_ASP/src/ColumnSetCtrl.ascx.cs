/*
 * Builds an editable grid of another grid's column settings, where each row describes one column:
 * caption, visibility, fixed state, alignment, sort order and whether it belongs to the header or
 * detail part. The host must set grid, GridIndex, strColumnSetKeys and the user, account and
 * business-code fields before Page_Load runs. Page_Load wires the move buttons to client script
 * and picks a search-plan ID. It then loads the column-set table through the column-set service,
 * overlays Display flags from the valid-fields table, and sends that table and the solution table
 * through OrderedTable to BindData. BindData adds derived columns with AddCustomDataColumns and
 * builds the grid's columns with AddCustomerGridColumns. When the solution has one row, it also
 * sets the show-detail state and the parent/child indentation, and it calls the host page's
 * optional public SetGridName and SetClientcbShowDetailFlag through reflection.
 */
using System;
using System.Data;
using Ufida.T.EAP.WebControls.Grid;
using System.Drawing;
using System.Web.UI;
using Smart.Web.UI.WebControls;
using Ufida.T.EAP.Aop;
using System.Reflection;
using Ufida.T.EAP.Data;
using Unit = System.Web.UI.WebControls.Unit;
public partial class ColumnSetCtrl : System.Web.UI.UserControl
{
    /// <summary>
    /// Resolved once per control instance at construction; the explicit cast throws if the factory
    /// returns an object that does not implement this interface. Page_Load and
    /// AddCustomerGridColumns both use it.
    /// </summary>
    Ufida.T.EAP.Interface.IColumnSetService columnSetService = (Ufida.T.EAP.Interface.IColumnSetService)Ufida.T.EAP.Aop.ServiceFactory.getService();
    protected string pSkinPath = "ufida";
    private MelverelGrid _grid;
    private string _strSkin;
    public string GridIndex;
    public string[] strColumnSetKeys;
    /// <summary>
    /// A value above 0 makes Page_Load call the plan-specific service overloads; 0 or less uses the
    /// overloads without a plan. The host may preset it, and Page_Load may replace it.
    /// </summary>
    public int idSearchPlan; // 查询方案ID
    /// <summary>
    /// Cache behind FromDraft; holds the last parsed query value and stays 0 until one is read.
    /// </summary>
    private int _fromDraft;
    public string strUserID = string.Empty;
    public string strBussCode = string.Empty;
    public string strSourceVoucherType = string.Empty;
    public string strDBAccount = string.Empty;
    public string searchName = string.Empty;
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

    /// <summary>
    /// Must be assigned before Page_Load, which adds it to td1 and reads its ClientID; BindData and
    /// AddCustomerGridColumns then configure it.
    /// </summary>
    public MelverelGrid grid
    {
        get { return _grid; }
        set { _grid = value; }
    }

    public string strSkin
    {
        get
        {
            return _strSkin;
        }
        set
        {
            _strSkin = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // GridIndex is inserted unquoted into the client calls, so it must be a numeric string; it
        // is also parsed with Int32.Parse to index strColumnSetKeys below, e.g. "1" passes 1 to
        // the script and selects strColumnSetKeys[1].
        btUP.OnClientClick = "return LanMuSet_Click_Handler('up'," + GridIndex +");";
        btDown.OnClientClick = "return LanMuSet_Click_Handler('down'," + GridIndex + ");";
        btTop.OnClientClick = "return LanMuSet_Click_Handler('top'," + GridIndex + ");";
        btBottom.OnClientClick = "return LanMuSet_Click_Handler('bottom'," + GridIndex + ");";

        cbIsShowDetail.Attributes.Add("onclick", "LanMu_ShowDetail_Click(" + GridIndex + ")");

        #region 布局控件
        #region 按钮
        btTop.ImageUrl = "~/UFControls/Ufida/images/ColumnSet/top-normal.png";
        btBottom.ImageUrl = "~/UFControls/Ufida/images/ColumnSet/bottom-normal.png";
        btUP.ImageUrl = "~/UFControls/Ufida/images/ColumnSet/up-normal.png";
        btDown.ImageUrl = "~/UFControls/Ufida/images/ColumnSet/down-normal.png";
        #endregion

        #region 添加表格控件
        // The host-supplied grid must already be set at this point, since it is placed into the
        // layout cell before any data is loaded.
        td1.Controls.Add(grid);
        #endregion
        #endregion

        #region 读取列设置并绑定

        Type pageType = this.Page.GetType();
        // GetMethod with only a name finds a public method on the page's runtime type; when the
        // page has none, nothing is called. Otherwise the page receives the grid's ClientID
        // followed by a colon.
        MethodInfo objectFieldMethod = pageType.GetMethod("SetGridName");
        if (objectFieldMethod != null)
        {
            MethodInfo method = objectFieldMethod;
            method.Invoke(this.Page, new object[] {
                    this.grid.ClientID + ":"
                    });
        }

        UFTable ut = new UFTable();
        // Local variable; it hides the public searchName field, which this method leaves
        // unchanged.
        string searchName = string.Empty;
        if (Request.QueryString["SearchName"] != null)
        {
            searchName = Request.QueryString["SearchName"].ToString();
        }
        // Multi-plan support is looked up only when BussCode is in the query string; otherwise it
        // stays false and the else branch below resets idSearchPlan to 0.
        bool bSupportMultiPlan = false;
        if (Request.QueryString["BussCode"] != null)
        {
            string bissCode = Request.QueryString["BussCode"].ToString();
            Ufida.T.EAP.Interface.IVoucherService voucherService = Ufida.T.EAP.Aop.ServiceFactory.getService() as Ufida.T.EAP.Interface.IVoucherService;
            bSupportMultiPlan = voucherService.IsSupportMultiSearchPlan(bissCode);
        }
        // When SearchName is present and the business code supports multiple plans, the default
        // advanced plan's ID is used only if that plan has a non-empty UserID. If not,
        // idSearchPlan keeps whatever value it already had, which may be one set by the host.
        if(!string.IsNullOrWhiteSpace(searchName) && bSupportMultiPlan != false)
        {
            Ufida.T.EAP.QueryExt.Interface.ISearchService searchService = Ufida.T.EAP.Aop.ServiceFactory.getService() as Ufida.T.EAP.QueryExt.Interface.ISearchService;
            Ufida.T.EAP.QueryExt.DTO.SearchPlanInfo defaultSchInfo = searchService.GetDefaultSearchPlan(searchName, Ufida.T.EAP.QueryExt.DTO.SearchStyle.Advanced);
            if (defaultSchInfo != null && !string.IsNullOrWhiteSpace(defaultSchInfo.UserID))
            {
                this.idSearchPlan = defaultSchInfo.ID;//这里自动读取查询方案界面上选中的查询方案ID,而不需要在LanMu.aspx传参ID，(修改查询方案时重新定义列设置)
            }            
        }
        else
        {
            this.idSearchPlan = 0;//数据库传递
        }

        //Caption  列备名称
        //Align    对齐方式
        //Width    列宽度
        //OrderMode    排序
        //IsMergeColumn    合并值0不合并1是合并
        //ColPos    列表索引列号
        //Key    标识符列名称
        //Field    字段名
        //IsTotal    汇总值0汇总1不汇总
        //RuleType    规则类型
        //RuleParam    规则参数
        //Display    显示与否
        //Fixed    固定列
        //IsConvert    是否导出
        //ColumnSetID    列设置表ID
        //RuleICode    uform规则内码
        #region 获取列设置
        if (Request.QueryString["OnlyTableHead"] != null)
        {
            // OnlyTableHead=true uses the overloads with an extra true flag; any other
            // OnlyTableHead value makes no service call and leaves ut as the newly constructed
            // UFTable.
            if (Request.QueryString["OnlyTableHead"].ToString() == "true")
            {
                if (this.idSearchPlan > 0)
                {
                    ut = columnSetService.GetColumnSetTable(strColumnSetKeys[Int32.Parse(GridIndex)], strUserID, false, strDBAccount, false, strBussCode, true,this.idSearchPlan);
                }
                else
                {
                    ut = columnSetService.GetColumnSetTable(strColumnSetKeys[Int32.Parse(GridIndex)], strUserID, false, strDBAccount, false, strBussCode, true, null);
                }
               
            }
        }
        else
        {
            // Without a source voucher type, the plan ID decides the overload, with null passed
            // when there is no plan. With a source voucher type, that overload is used and
            // idSearchPlan is not passed.
            if (string.IsNullOrEmpty(strSourceVoucherType))
            {
                if (this.idSearchPlan > 0)
                {
                    ut = columnSetService.GetColumnSetTable(strColumnSetKeys[Int32.Parse(GridIndex)], strUserID, false, strDBAccount, false, strBussCode, this.idSearchPlan); 
                }
                else
                {
                    ut = columnSetService.GetColumnSetTable(strColumnSetKeys[Int32.Parse(GridIndex)], strUserID, false, strDBAccount, false, strBussCode, null);
                }
               
            }
            else
            {
                ut = columnSetService.GetColumnSetTable(strColumnSetKeys[Int32.Parse(GridIndex)], strUserID, false, strDBAccount, false, strBussCode, strSourceVoucherType);
            }

        }
        #endregion

        // These initial states apply to the GLDocList key; BindData overwrites both Checked values
        // when the solution table has exactly one row.
        if (Request.QueryString["ColumnSetKey"] != null && Request.QueryString["ColumnSetKey"] == "GLDocList")
        {
            cbIsShowDetail.Checked = true;
            chkShowFirst.Checked = true;
            chkShowFirst.Visible = true;
            chkShowFirst.Attributes.Add("onclick", "LanMu_ShowFirst_Click(" + GridIndex + ")");
        }
        // IsShowToEnd=false hides only the top and bottom buttons; up and down stay.
        if (Request.QueryString["IsShowToEnd"] != null && Request.QueryString["IsShowToEnd"] == "false")
        {
            btTop.Visible = false;
            btBottom.Visible = false;

        }

        // Second table from the service, holding the current Display flag per Field; the same
        // four-way choice on source voucher type and plan ID picks the overload.
        UFTable dt = new UFTable();

        if (string.IsNullOrEmpty(strSourceVoucherType))
        {
            if (this.idSearchPlan > 0)
            {
                dt = columnSetService.GetGridValidFieldsInfor(string.Empty, strUserID, strColumnSetKeys[Int32.Parse(GridIndex)], string.Empty, string.Empty, strBussCode,false,this.idSearchPlan);
            }
            else
            {
                dt = columnSetService.GetGridValidFieldsInfor(string.Empty, strUserID, strColumnSetKeys[Int32.Parse(GridIndex)], string.Empty, string.Empty, strBussCode, false);            
            }
        }
        else if(this.idSearchPlan >0)
        {
            dt = columnSetService.GetGridValidFieldsInfor(string.Empty, strUserID, strColumnSetKeys[Int32.Parse(GridIndex)], string.Empty, string.Empty, strBussCode,false,strSourceVoucherType,this.idSearchPlan);
        }
        else
        {
            dt = columnSetService.GetGridValidFieldsInfor(string.Empty, strUserID, strColumnSetKeys[Int32.Parse(GridIndex)], string.Empty, string.Empty, strBussCode, false, strSourceVoucherType);        
        }

        // Copies each Display value onto the first ut row with the same Field. Rows of ut with no
        // match keep their stored Display, and dt rows with no match are ignored. E.g. a dt row
        // with Field=Price, Display=False sets Display=False on ut's Price row.
        foreach (DataRow dRow in dt.DataTable.Rows)
        {
            DataRow[] rowArr = ut.DataTable.Select("Field='" + dRow["Field"].ToString() + "'");
            if (rowArr.Length > 0)
            {
                rowArr[0]["Display"] = dRow["Display"];
            }
        }

        {
            UFTable solutionUt = null;
            // Switching on the bool picks the solution-table overload with or without the plan ID.
            // The result feeds the show-detail flags in BindData and the IsTotal check in
            // AddCustomerGridColumns.
            switch (this.idSearchPlan >0)
            {
                case true:
                    solutionUt = columnSetService.GetColumnSetSolutionTable(strColumnSetKeys[Int32.Parse(GridIndex)], strUserID, false, strDBAccount,this.idSearchPlan);
                    break;
                case false:
                    solutionUt = columnSetService.GetColumnSetSolutionTable(strColumnSetKeys[Int32.Parse(GridIndex)], strUserID, false, strDBAccount);
                    break;
            }
            // OrderedTable runs after the Display overlay, so the reordered copy already carries
            // the overlaid values.
            this.BindData(OrderedTable(ut), solutionUt );
        }

        #endregion
    }
    /// <summary>
    /// Reads fromDraft from the query through PowerRequest on each access. A non-empty value is
    /// parsed with int.Parse and cached, while an absent or empty one returns the cached value, 0
    /// by default. Appending string.Empty turns a null result into an empty string for the test.
    /// </summary>
    public int FromDraft
    {
        get
        {
            if (TQueryString("fromDraft") + string.Empty != string.Empty)
            {
                return _fromDraft = int.Parse(TQueryString("fromDraft"));
            }
            return _fromDraft;
        }
    }
    private string TQueryString(string strQueryString)
    {
        return PowerRequest.QueryString(this.Page, strQueryString);
    }
    /// <summary>
    /// Acts only when IsShowDetail is in the query string. Null IsMergeColumn values become false,
    /// then rows are sorted with header columns first (IsMergeColumn descending) and by ColPos
    /// within each part, e.g. (False,1),(True,3),(True,2) become (True,2),(True,3),(False,1).
    /// Without the parameter the table is returned as is.
    /// </summary>
    private Ufida.T.EAP.Data.UFTable OrderedTable(Ufida.T.EAP.Data.UFTable ut)
    {
        if (Request.QueryString["IsShowDetail"] != null)
        {
            foreach (System.Data.DataRow r in ut.DataTable.Rows)
            {
                if (r["IsMergeColumn"] == null || r["IsMergeColumn"] == System.DBNull.Value)
                {
                    r["IsMergeColumn"] = false;
                }
            }
            DataTable newDataTable = new DataTable();
            //合并数据再按照 IsMergeColumn 降序、ColPos 升序 重新排序
            if (ut != null && ut.DataTable != null && ut.DataTable.Columns.Count > 0)
            {
                // The filter "true" matches every row. CopyToDataTable throws on an empty
                // sequence, so an empty table becomes a Clone that keeps the schema without rows.
                // Either way a new DataTable replaces ut.DataTable.
                newDataTable = ut.DataTable.Rows.Count > 0 ? ut.DataTable.Select("true", "IsMergeColumn Desc,ColPos ASC").CopyToDataTable() : ut.DataTable.Clone();
            }

            ut.DataTable = newDataTable;
        }
        return ut;
    }
    #region 明细项相关
    /// <summary>
    /// True as soon as one row is a detail column (IsMergeColumn 0 or null), displayed (display 1)
    /// and not a system column (issystem 0 or null). Convert.ToInt32 maps true to 1 and false to 0.
    /// Any exception, such as a missing issystem column or an unconvertible value, yields false,
    /// which BindData treats as having no visible detail.
    /// </summary>
    private bool hasDetailVisible(System.Data.DataTable dt)
    {
        try
        {
            foreach (DataRow dr in dt.Rows)
            {
                int dtoMergeColumn = dr["IsMergeColumn"] == null || dr["IsMergeColumn"] == System.DBNull.Value ? 0 : Convert.ToInt32(dr["IsMergeColumn"]);//是否明细属性
                int dtoDisplay = dr["display"] == null || dr["display"] == System.DBNull.Value ? 0 : Convert.ToInt32(dr["display"]);//是否显示属性
                int dtoissystem = dr["issystem"] == null || dr["issystem"] == System.DBNull.Value ? 0 : Convert.ToInt32(dr["issystem"]);//是否系统属性
                if ((dtoMergeColumn == 0) && (dtoDisplay == 1) && (dtoissystem == 0))
                {
                    return true;
                }
            }
            return false;
        }
        catch (Exception e)
        {
            return false;
        }
    }
    /// <summary>
    /// 处理表体缩进列数据
    /// </summary>
    /// <param name="dt"></param>
    private void ColumnIndentedColumn(System.Data.DataTable dt)
    {
        System.Data.DataColumn dc = new System.Data.DataColumn("LevelColumn", Type.GetType("System.Int32"));

        if (!dt.Columns.Contains("LevelColumn"))
        {
            dt.Columns.Add(dc);
        }
        #region 新增子级缩进行索引列sonRowIndex，父级缩进行索引列parentRowIndex,缩进级次列LevelColumn
        //缩进级次列
        #region 缩进级次列
        foreach (System.Data.DataRow row in dt.Rows)
        {
            // Level is 0 for a row with DBNull idParent and 1 otherwise, so no row gets a level
            // above 1 however deep its parent chain goes.
            int addlevelnum = row["idParent"] == null || row["idParent"] == System.DBNull.Value ? 0 : 1;
            row["LevelColumn"] = addlevelnum.ToString();
        }
        #endregion

        //子级缩进行索引列  父级缩进行索引列
        #region 子级缩进行索引列  父级缩进行索引列
        foreach (DataRow row in dt.Rows)
        {
            //操作行的父级id
            object parentID = row["idParent"];
            if (parentID == DBNull.Value || parentID == null || string.IsNullOrWhiteSpace(parentID.ToString()))
            {
                continue;
            }
            else
            {
                string strparentID = parentID.ToString();
                // The parent is found by its id; when no row matches, neither index column is
                // filled for this child.
                DataRow[] dr = dt.Select(string.Format("id='{0}'", strparentID));
                if (dr != null && dr.Length > 0)
                {
                    if (dr[0]["sonRowIndex"] == DBNull.Value || string.IsNullOrWhiteSpace(dr[0]["sonRowIndex"].ToString()))
                    {
                        // Each child's row index is appended to the parent's sonRowIndex as a
                        // comma-separated list in table order, and the child gets the parent's
                        // index in parentRowIndex. E.g. children at rows 2 and 5 of a parent at
                        // row 0 give the parent "2,5" and each child "0".
                        dr[0]["sonRowIndex"] = dt.Rows.IndexOf(row).ToString();
                    }
                    else
                    {
                        dr[0]["sonRowIndex"] = dr[0]["sonRowIndex"].ToString() + "," + dt.Rows.IndexOf(row).ToString();
                    }
                    row["parentRowIndex"] = dt.Rows.IndexOf(dr[0]).ToString();//直接指定父级索引到列，通过父级索引获取子集
                }
            }
        }
        #endregion
        #endregion
    }
    #endregion
    #region 展现明细项状态
    /// <summary>
    /// Set by BindData from the resolved show-detail state; stays false when the solution table
    /// does not have exactly one row.
    /// </summary>
    private bool isShowDetailItem;
    public bool IsShowDetailItem
    {
        get { return isShowDetailItem; }
        set { isShowDetailItem = value; }
    }
    #endregion
    /// <summary>
    /// Does nothing when ut has no rows, leaving the grid without columns or data source. Otherwise
    /// the derived data columns are added before the grid columns that bind them, and
    /// ColumnIndentedColumn relies on the index columns AddCustomDataColumns creates. Each table
    /// can pass through here only once, since adding the derived columns again throws a
    /// duplicate-name error.
    /// </summary>
    public void BindData(Ufida.T.EAP.Data.UFTable ut, Ufida.T.EAP.Data.UFTable solutionUt)
    {
        if (ut.DataTable.Rows.Count > 0)
        {

            AddCustomDataColumns(ut);
            // Grid columns are built from solutionUt, not ut; solutionUt is read there only to
            // decide the IsTotal column.
            AddCustomerGridColumns(solutionUt);

            #region 设置表格属性
            this.grid.ActiveCellColor = Color.FromArgb(175, 213, 255);
            this.grid.SelectedCellColor = Color.FromArgb(102, 153, 204);
            this.grid.OnValueChange = "ColumnSetClientValueChange";
            this.grid.OnCellDataCheck = "ColumnSetRowDataCheck";
            this.grid.OnRowClicked = "onRowClick";
            this.grid.OnRowDataCheck = "ColumnSetRowDataCheck";
            #endregion

            this.grid.DataSource = ut.DataTable;
            // Detail flags, indentation and the detail checkbox visibility are set only when the
            // solution table holds exactly one row.
            if (solutionUt.DataTable.Rows.Count == 1)
            {
                // The stored flag counts only if its text equals "true" ignoring case, so a
                // boolean True passes. Even when set, it stays true without further checks only
                // for GLDocList. For other keys it stays true only if hasDetailVisible finds a
                // shown non-system detail column.
                bool isShowDetail = solutionUt.DataTable.Rows[0]["IsShowDetail"].ToString().ToLower() == "true";
                if (isShowDetail)
                {
                    if (Request.QueryString["ColumnSetKey"] != null && Request.QueryString["ColumnSetKey"] == "GLDocList")
                    {
                        isShowDetail = true;
                    }
                    else
                    {
                        //增加判断，如果不存在显示的明细属性，那么就屏蔽显示明细属性
                        isShowDetail = hasDetailVisible(ut.DataTable);
                    }
                }
                //根据是否有明细属性字段且显示判断  显示明细属性是否可操作
                cbIsShowDetail.Checked = isShowDetail;
                isShowDetailItem = isShowDetail;

                bool isShowFirst = solutionUt.DataTable.Rows[0]["IsFirstShowDetail"].ToString().ToLower() == "true";
                chkShowFirst.Checked = isShowFirst;
                //根据明细属性确定缩进级次列值
                #region 根据明细属性确定缩进级次列值 适用范围：一级显示+显示明细属性
                ColumnIndentedColumn(ut.DataTable);
                #endregion
                #region 展现明细项状态
                // The page's optional public SetClientcbShowDetailFlag receives "True:" or
                // "False:", from bool.ToString plus a colon.
                Type pageType = this.Page.GetType();
                if (pageType != null)
                {
                    MethodInfo objectFieldMethod = pageType.GetMethod("SetClientcbShowDetailFlag");
                    if (objectFieldMethod != null)
                    {
                        MethodInfo method = objectFieldMethod;
                        method.Invoke(this.Page, new object[] {
                            isShowDetail.ToString()+":"
                            });
                    }
                }
                #endregion
                // Request's indexer looks in the query string, form, cookies and server variables.
                // A CSS display of none still renders the checkbox into the page, while
                // Visible=false removes the label entirely. Both are shown only when IsShowDetail
                // is present and not "false".
                if (Request["IsShowDetail"] == null)
                {
                    this.cbIsShowDetail.Style.Add(HtmlTextWriterStyle.Display, "none");
                    this.lbShowDetail.Visible = false;
                }
                else
                {
                    if (Request["IsShowDetail"].ToString().ToLower() == "false")
                    {
                        this.cbIsShowDetail.Style.Add(HtmlTextWriterStyle.Display, "none");
                        this.lbShowDetail.Visible = false;
                    }
                    else
                    {
                        this.cbIsShowDetail.Visible = true;
                        this.lbShowDetail.Visible = true;
                    }
                }

            }
        }
    }
    #region 添加自定义的数据表列

    /// <summary>
    /// 添加自定义的数据表列
    /// </summary>
    private void AddCustomDataColumns(Ufida.T.EAP.Data.UFTable ut)
    {
        System.Data.DataTable dt = ut.DataTable;
        System.Data.DataColumn dc = new System.Data.DataColumn("parentRowIndex", Type.GetType("System.String"));
        dt.Columns.Add(dc);
        System.Data.DataColumn dc1 = new System.Data.DataColumn("sonRowIndex", Type.GetType("System.String"));
        dt.Columns.Add(dc1);
        System.Data.DataColumn ocn = new System.Data.DataColumn("OrderModeName", Type.GetType("System.String"));
        dt.Columns.Add(ocn);
        foreach (System.Data.DataRow row in dt.Rows)
        {
            // An empty or null OrderMode gets the no-sort label, ASC the ascending label and DESC
            // the descending label, compared ignoring case. Any other value, such as "off", leaves
            // OrderModeName null.
            if (string.Concat(row["OrderMode"], string.Empty) == string.Empty)
            {
                row["OrderModeName"] = "无排序";
            }
            else if (string.Compare(row["OrderMode"].ToString(), "ASC", true) == 0)
            {
                row["OrderModeName"] = "升序";
            }
            else if (string.Compare(row["OrderMode"].ToString(), "DESC", true) == 0)
            {
                row["OrderModeName"] = "降序";
            }
        }

        System.Data.DataColumn acn = new System.Data.DataColumn("AlignName", Type.GetType("System.String"));
        dt.Columns.Add(acn);
        foreach (System.Data.DataRow row in dt.Rows)
        {
            // Align "0", "1" and "2" map to the left, right and centre labels, matching the values
            // of the alignment drop-down built in AddCustomerGridColumns; other values leave
            // AlignName null.
            if (string.Compare(row["Align"].ToString(), "0", true) == 0)
            {
                row["AlignName"] = "左对齐";
            }
            else if (string.Compare(row["Align"].ToString(), "1", true) == 0)
            {
                row["AlignName"] = "右对齐";
            }
            else if (string.Compare(row["Align"].ToString(), "2", true) == 0)
            {
                row["AlignName"] = "中间对齐";
            }
        }
        System.Data.DataColumn pcn = new System.Data.DataColumn("PartType", Type.GetType("System.String"));
        dt.Columns.Add(pcn);

        foreach (System.Data.DataRow row in dt.Rows)
        {
            // Empty or False IsMergeColumn marks a detail column and True a header column. Since
            // OrderedTable fills nulls with false, the empty case arises only without
            // IsShowDetail.
            if (string.Compare(row["IsMergeColumn"].ToString(), string.Empty, true) == 0)
            {
                row["PartType"] = "明细";
            }
            else if (string.Compare(row["IsMergeColumn"].ToString(), "True", true) == 0)
            {
                row["PartType"] = "表头";
            }
            else if (string.Compare(row["IsMergeColumn"].ToString(), "False", true) == 0)
            {
                row["PartType"] = "明细";
            }
        }

        System.Data.DataColumn sscn = new System.Data.DataColumn("CanSetSort", Type.GetType("System.Boolean"));
        dt.Columns.Add(sscn);

        // ATPQuantity is always excluded from sorting. E.g. diableSortFields=Price yields
        // "Price,ATPQuantity,", which splits into Price, ATPQuantity and an empty entry. Entries
        // are trimmed and lower-cased before comparing, so " price" also disables Price.
        string sDiableSortFields = this.Page.Request.QueryString["diableSortFields"];
        if (!string.IsNullOrEmpty(sDiableSortFields))
        {
            sDiableSortFields = sDiableSortFields + ",ATPQuantity,";
        }
        else
        {
            sDiableSortFields = "ATPQuantity";
        }
        string[] arrDisableColumns = null;
        if (!string.IsNullOrEmpty(sDiableSortFields))
        {
            arrDisableColumns = sDiableSortFields.Split(',');
        }

        foreach (System.Data.DataRow row in dt.Rows)
        {
            // Sorting is allowed by default and turned off for OrderMode "off" (exact,
            // case-sensitive) and for every field named in the list.
            row["CanSetSort"] = true;
            if (row["OrderMode"] != null && row["OrderMode"].ToString() == "off")
            {
                row["CanSetSort"] = false;
            }
            if (arrDisableColumns != null)
            {
                for (int i = 0; i < arrDisableColumns.Length; i++)
                {
                    if (arrDisableColumns[i].Trim().ToLower() == row["Field"].ToString().ToLower())
                    {
                        row["CanSetSort"] = false;
                    }
                }
            }
        }
    }

    #endregion

    #region 添加自定义的表格列

    /// <summary>
    /// 添加自定义的表格列
    /// </summary>
    private void AddCustomerGridColumns(Ufida.T.EAP.Data.UFTable ut)
    {
        grid.Clear();

        CheckBoxColumn dggc = new CheckBoxColumn("Display", "显示");
        dggc.ReadOnly = false;
        // The header embeds a select-all checkbox whose id ends with GridIndex, so each grid
        // instance on a page gets its own id; its click calls LanMu_AllSelect_Check with the same
        // index.
        dggc.HeaderText = "<span style='vertical-align:top'>显示</span>" + "<input id='HeadCheckBox_DisplayColumn"
            + this.GridIndex + "' type='checkbox' style='margin-top:1px' onclick='LanMu_AllSelect_Check(this," + GridIndex + ");' />";
        dggc.Width = Unit.Pixel(50);
        grid.Columns.Add(dggc);

        var fixedgc = new CheckBoxColumn("Fixed", "固定列");
        fixedgc.DataType = typeof(bool).ToString();
        fixedgc.ReadOnly = false;
        // The Fixed column is hidden only when IsShowFixedColumn equals "false" ignoring case; an
        // absent or other value shows it.
        if (Request["IsShowFixedColumn"] == null)
        {
            fixedgc.Visible = true;
        }
        else
        {
            if (Request["IsShowFixedColumn"].ToString().ToLower() == "false")
            {
                fixedgc.Visible = false;
            }
            else
            {
                fixedgc.Visible = true;
            }

        }
        fixedgc.Width = Unit.Pixel(50);
        grid.Columns.Add(fixedgc);

        TextBoxColumn tbgc = new TextBoxColumn("Caption", "栏目名称");
        tbgc.ReadOnly = true;
        tbgc.Width = Unit.Pixel(150);
        grid.Columns.Add(tbgc);

        TextBoxColumn partColumn = new TextBoxColumn("PartType", "类型");
        partColumn.DataType = typeof(string).ToString();
        partColumn.ReadOnly = true;
        partColumn.Width = Unit.Pixel(40);
        // The type column follows the same IsShowDetail rule as the detail checkbox in BindData.
        if (Request["IsShowDetail"] == null)
        {
            partColumn.Visible = false;
        }
        else
        {
            if (Request["IsShowDetail"].ToString().ToLower() == "false")
            {
                partColumn.Visible = false;
            }
            else
            {
                partColumn.Visible = true;
            }
        }
        grid.Columns.Add(partColumn);

        TextBoxColumn tbWidth = new TextBoxColumn("Width", "列宽");
        tbWidth.DataType = typeof(Int32).ToString();
        tbWidth.ReadOnly = true;
        tbWidth.Width = Unit.Pixel(50);
        tbWidth.Visible = false;
        grid.Columns.Add(tbWidth);

        MelverelColumn tbgcAlign = new MelverelColumn("Align", string.Empty);
        tbgcAlign.Visible = false;
        grid.Columns.Add(tbgcAlign);
        // The alignment combo shows AlignName while its extended properties name Align as the
        // value column. Its drop-down items pair each label with the Align code used in
        // AddCustomDataColumns.
        ComboColumn dpgcAlignName = new ComboColumn("AlignName", "对齐方式");
        dpgcAlignName.ReadOnly = false;
        dpgcAlignName.Visible = false;
        dpgcAlignName.DataType = typeof(string).ToString();
        dpgcAlignName.Width = Unit.Pixel(80);
        dpgcAlignName.ExtendedProperties = "<?xml version='1.0'?><Info valueColumn='Align'/>";
        grid.Columns.Add(dpgcAlignName);
        System.Web.UI.WebControls.DropDownList ddlAlign = dpgcAlignName.ControlEditor as System.Web.UI.WebControls.DropDownList;
        ddlAlign.Items.Add(new System.Web.UI.WebControls.ListItem("左对齐", "0"));
        ddlAlign.Items.Add(new System.Web.UI.WebControls.ListItem("右对齐", "1"));
        ddlAlign.Items.Add(new System.Web.UI.WebControls.ListItem("中间对齐", "2"));

        MelverelColumn tbgcOrderMode = new MelverelColumn("OrderMode", string.Empty);
        tbgcOrderMode.Visible = false;
        grid.Columns.Add(tbgcOrderMode);
        // ShowOrderMode=0 hides the sort combo. IDColumn links it to the hidden OrderMode column,
        // and the empty-valued item stands for no sort, matching the empty OrderMode case in
        // AddCustomDataColumns.
        ComboColumn dpgcOrderModeName = new ComboColumn("OrderModeName", "排序");
        if (Request.QueryString["ShowOrderMode"] != null && Request.QueryString["ShowOrderMode"] == "0")
        {
            dpgcOrderModeName.Visible = false;
        }

        dpgcOrderModeName.ReadOnly = false;
        dpgcOrderModeName.DataType = typeof(string).ToString();
        dpgcOrderModeName.Width = Unit.Pixel(50);
        dpgcOrderModeName.IDColumn = "OrderMode";
        grid.Columns.Add(dpgcOrderModeName);
        System.Web.UI.WebControls.DropDownList ddlAOrder = dpgcOrderModeName.ControlEditor as System.Web.UI.WebControls.DropDownList;
        ddlAOrder.Items.Add(new System.Web.UI.WebControls.ListItem("升序", "ASC"));
        ddlAOrder.Items.Add(new System.Web.UI.WebControls.ListItem("降序", "DESC"));
        ddlAOrder.Items.Add(new System.Web.UI.WebControls.ListItem("无排序", string.Empty));

        // 如果存在此列，则添加合计列 IsTotal
        var dt = ut.DataTable;

        // IsTotal is offered only when FromDraft is 0 and the first row of the solution table has
        // IsTotal equal to "true" ignoring case. Reading FromDraft here also parses any fromDraft
        // query value.
        if (dt != null && dt.Rows.Count > 0 && FromDraft == 0 && string.Concat(dt.Rows[0]["IsTotal"], string.Empty) != string.Empty && string.Compare(dt.Rows[0]["IsTotal"].ToString(), "true", true) == 0)
        {
            var isTotalColumn = new CheckBoxColumn("IsTotal", "合计");
            isTotalColumn.ReadOnly = false;
            isTotalColumn.Width = Unit.Pixel(30);
            isTotalColumn.Visible = true;
            grid.Columns.Add(isTotalColumn);
        }

        // From here the hidden columns bind further row fields without showing them, including the
        // indentation columns LevelColumn, parentRowIndex and sonRowIndex.
        CheckBoxColumn displayOldGc = new CheckBoxColumn("DisplayOld", string.Empty);
        displayOldGc.ReadOnly = true;
        displayOldGc.DataType = typeof(bool).ToString();
        displayOldGc.Width = Unit.Pixel(50);
        displayOldGc.Visible = false;
        grid.Columns.Add(displayOldGc);

        TextBoxColumn tbgcIsMergeColumn = new TextBoxColumn("IsMergeColumn", string.Empty);
        tbgcIsMergeColumn.DataType = typeof(string).ToString();
        tbgcIsMergeColumn.ReadOnly = true;
        tbgcIsMergeColumn.Width = Unit.Pixel(100);
        tbgcIsMergeColumn.Visible = false;
        grid.Columns.Add(tbgcIsMergeColumn);

        MelverelColumn tbgcColPos = new MelverelColumn("ColPos", string.Empty);

        tbgcColPos.Visible = false;
        grid.Columns.Add(tbgcColPos);


        MelverelColumn tbgcKey = new MelverelColumn("Key", string.Empty);
        tbgcKey.Visible = false;
        grid.Columns.Add(tbgcKey);

        MelverelColumn tbgcField = new MelverelColumn("Field", string.Empty);
        tbgcField.Visible = false;
        grid.Columns.Add(tbgcField);

        MelverelColumn tbgcType = new MelverelColumn("FieldType", string.Empty);
        tbgcType.Visible = false;
        tbgcType.Width = Unit.Pixel(0);
        grid.Columns.Add(tbgcType);

        MelverelColumn tbgcIsShowTotal = new MelverelColumn("IsShowTotal", string.Empty);
        tbgcIsShowTotal.Visible = false;
        tbgcIsShowTotal.Width = Unit.Pixel(0);
        grid.Columns.Add(tbgcIsShowTotal);

        var mustSelectGc = new CheckBoxColumn("MustSelect", string.Empty);
        mustSelectGc.Visible = false;
        grid.Columns.Add(mustSelectGc);

        MelverelColumn dytGc = new MelverelColumn("refdtoprop", string.Empty);
        dytGc.Visible = false;
        grid.Columns.Add(dytGc);
        MelverelColumn idytGc = new MelverelColumn("dtoprop", string.Empty);
        idytGc.Visible = false;
        grid.Columns.Add(idytGc);

        MelverelColumn ssGc = new MelverelColumn("CanSetSort", string.Empty);
        ssGc.Visible = false;
        grid.Columns.Add(ssGc);
        //缩进级次
        MelverelColumn lcGc = new MelverelColumn("LevelColumn", "存储缩进级次数");
        lcGc.Visible = false;
        lcGc.ReadOnly = true;
        grid.Columns.Add(lcGc);
        //父级
        MelverelColumn pridGc = new MelverelColumn("parentRowIndex", "父级行的索引");
        pridGc.Visible = false;
        pridGc.ReadOnly = true;
        grid.Columns.Add(pridGc);
        //子级
        MelverelColumn sridGc = new MelverelColumn("sonRowIndex", "子级行的索引");
        sridGc.Visible = false;
        sridGc.ReadOnly = true;
        grid.Columns.Add(sridGc);
        //模糊查找
        if (Request.QueryString["ColumnSetKey"] != null && Request.QueryString["ColumnSetKey"].Contains("DropDownGrid_"))
        {
            if (columnSetService.GetColumnSetIsRearch(strColumnSetKeys[Int32.Parse(GridIndex)], strUserID))
            {
                CheckBoxColumn isSearchCbc = new CheckBoxColumn("IsSearch", "模糊查找");
                isSearchCbc.ReadOnly = false;
                isSearchCbc.Width = Unit.Pixel(70);
                grid.Columns.Add(isSearchCbc);
            }
        }


        #region 设置表格属性
        // Caption is indented by the LevelColumn value; that column exists in the data only after
        // ColumnIndentedColumn has run in BindData.
        this.grid.IndentedColumn = "Caption";
        this.grid.IndentedLevelColumn = "LevelColumn";
        this.grid.IndentedStartIndex = 0;
        #endregion
    }
    #endregion
}
