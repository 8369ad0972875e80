/*
 * Lets a signed-in user edit how the columns of a named table appear: display title, visibility
 * and sort mode. It then saves the changes through the grid service. Page_Load checks the login
 * and loads the TableInfo named by the TableName query value on every request. It then hides
 * columns the find-data service marks as not authorized, configures the grid, and on the first
 * request fills a DataTable with one row per editable column or column group. Grouped tables are
 * flattened depth-first with a level and a parent ID, and each group row takes its visibility from
 * its children. On save, btnSave_Click copies the grid rows back into the freshly loaded TableInfo
 * by ID, renumbers and re-sorts groups by their new index, calls SaveTableInfo, and closes the
 * dialog through client script.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.WebControls.Grid;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.SystemObject.MelverelGrid;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.UIP.Base.ExceptionHandler;
using Ufida.T.EAP.DataStruct.MetaData;
using Ufida.T.BAP.Base;
/// <summary>
/// Controls are bound from the page markup. The private fields below hold per-request state,
/// because ASP.NET builds a new page instance for every request.
/// </summary>
public class CommonPage_CardDesigner_TableDesign : Ufida.T.EAP.BasePage
{
    protected HtmlHead Head1;
    protected MelverelGrid MelverelGrid1;
    protected PlaceHolder plhMove;
    protected Button btnAdvanceSet;
    protected Button btnSave;
    protected Button btnCancel;
    protected HtmlInputHidden txtCurVoucherName;
    protected ASP.commonpage_refstylesheet_ascx RefStyleSheet1;
    protected HtmlForm frmMain;

    /// <summary>
    /// Loaded anew from the service in each Page_Load, so the edits read back on save are applied
    /// to a fresh copy of the table definition.
    /// </summary>
    private TableInfo tableInfo;
    /// <summary>
    /// Rows behind the grid, one per editable column or group. SetTable rebuilds it through
    /// InitDataTable, and it stays unset on requests that do not call SetTable.
    /// </summary>
    private DataTable dt;

    /// <summary>
    /// Obtained when the page is constructed and used both to load the table in Page_Load and to
    /// save it in btnSave_Click.
    /// </summary>
    private IMelverelGridService tgService = (IMelverelGridService)ServiceFactory.getService();
    private string tableName = string.Empty;
    /// <summary>
    /// Collects client init calls; SetGridDataSource appends a ColumnSetInit call for the grid.
    /// </summary>
    private string loadJavaScript = string.Empty;
    /// <summary>
    /// Message texts: ReadResources replaces these defaults with fixed display texts early in
    /// Page_Load.
    /// </summary>
    private string saveSuccess = "SaveSuccess";
    private string saveFailed = "SaveFailed";
    private string pageLoadError = "Table001";

    /// <summary>
    /// Read from the ViewType query value. Only "Column" selects the column-design title; any other
    /// value, including a missing one, selects the table-design title.
    /// </summary>
    private string viewType = "Table";

    /// <summary>
    /// Typed shortcuts to the current request's profile and application objects.
    /// </summary>
    protected global::System.Web.Profile.DefaultProfile Profile
    {
        get { return ((global::System.Web.Profile.DefaultProfile)(Context.Profile)); }
    }

    protected global::System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return Context.ApplicationInstance;
        }
    }

    /// <summary>
    /// Order matters here: login check, then table load and field filtering, then grid setup, then
    /// client script. A failure in the first two steps is passed to the shared exception handler
    /// and the page stops before any grid work.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {	
		 try
        {
            // A session that is not logged in is turned into a SessionException, so the same
            // handler that reports load errors deals with it.
            UserInfo oUserInfo = TPContext.Current.User as UserInfo;
            if (!oUserInfo.IsLogin)
            {
                throw new SessionException();
            }
        }
        catch (Exception eWeb)
        {
            ExceptionHandlerFactory.GetExceptionHandler(eWeb).Handle(this);
            return;
        }   
       
    	// Sets the message texts that the save handler later shows in client alerts.
    	ReadResources();
        try
        {
            // Appending string.Empty turns a missing value into "", so both an absent and an empty
            // name reach the throw. The name is trimmed only after this check.
            if ((Request.QueryString["TableName"] + string.Empty) != string.Empty)
            {
                tableName = Request.QueryString["TableName"].Trim();
                // Placing the name in a hidden input gives the page's client script access to it
                // and posts it back with the form.
                txtCurVoucherName.Value = tableName;
            }
            else
            {
                // Both missing-table cases throw into the catch below, which hands the error to
                // the shared handler and skips the grid setup.
                throw new Exception("表格名称不能为空");
            }
            viewType = Request.QueryString["ViewType"];

            if (string.Compare(viewType, "Column") == 0)
            {
                Head1.Title = ResourceHelper.GetResourceValue("Voucher", "Voucher8181");
            }
            else 
            {
                Head1.Title = ResourceHelper.GetResourceValue("Voucher", "Voucher8180");
            }
            tableInfo = tgService.GetTableInfo(tableName);
            if (tableInfo == null)
            {
                throw new Exception("不存在指定名称的表格");
            }
            // Columns are excluded in two ways. A column is hidden when its lowercased name is in
            // the not-authorized list, whose entries are lowercased with dots turned to
            // underscores. Otherwise the service checks the column field by field against the
            // custom list. Either match sets ShowSysField false, which makes FillColumnTable leave
            // the column out of the grid.
            List<string> defineNotAuthFieldList = GetDefineNotAuthFieldString(tableName);
            List<string> notAuthFieldNameList = GetNotAuthFieldString(tableName);
            foreach (TableColumnInfo tableColumn in tableInfo.Columns)
            {
                if (notAuthFieldNameList != null && notAuthFieldNameList.Count > 0 &&
                    !string.IsNullOrWhiteSpace(tableColumn.Name) &&
                    notAuthFieldNameList.Contains(tableColumn.Name.ToLower()))
                {
                    tableColumn.ShowSysField = false;
                }
                else if (IsDefineNotAuthField(string.Empty, tableColumn.RefLinkField,
                    tableColumn.FieldName, tableColumn.FieldType, defineNotAuthFieldList))
                {
                    tableColumn.ShowSysField = false;
                }
            }
        }
        catch (Exception eWeb)
        {
            ExceptionHandlerFactory.GetExceptionHandler(eWeb).Handle(this);
            return;
        }
       
        // Grid settings are applied on every request, but rows are filled only on the first one.
        // InitGrid adds no columns when the grid already has some.
        SetControls(tableInfo);
        if (!IsPostBack)
        {
            SetTable(tableInfo);
        }

        {
            // The prepare script is registered once per page under the key "prepare".
            // btnSave_Click uses the same key, so a registration made here makes the later ones
            // no-ops.
            string script = "<script language='javascript'> ";
            script += GetScript();
            script += "</script>";
            if (!Page.ClientScript.IsClientScriptBlockRegistered("prepare"))
            {
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "prepare", script);
            }
            // The advanced-settings button is shown only when ShowBtnAdvanceSet equals "true",
            // ignoring case. A missing value, an empty one, or any other value hides it.
            if ((Request.QueryString["ShowBtnAdvanceSet"] + string.Empty) != string.Empty)
            {
                if (Request.QueryString["ShowBtnAdvanceSet"].ToString().ToLower() == "true")
                {
                    btnAdvanceSet.Visible = true;
                }
                else
                {
                    btnAdvanceSet.Visible = false;
                }
            }
            else
            {
                btnAdvanceSet.Visible = false;
            }
        }


    }

    /// <summary>
    /// Fetches the table's list of custom non-authorized fields. Page_Load passes this list
    /// unchanged to IsDefineNotAuthField for each column.
    /// </summary>
    private List<string> GetDefineNotAuthFieldString(string vchName)
    {
        IFindDataService oService = ServiceFactory.getService() as IFindDataService;
        return oService.GetDefineNotAuthFieldString(vchName);
    }

    /// <summary>
    /// 判断元数据是否是自定义无权限字段
    /// </summary>
    /// <param name="parentFieldName">父字段属性名</param>
    /// <param name="refLinkName">当前字段关联名</param>
    /// <param name="FieldName">当前数据字段名</param>
    /// <param name="fieldType">当前属性类型</param>
    /// <param name="defineNotAuthFieldList">自定义无权限字段属性名列表</param>
    /// <returns>true自定义无权限的字段</returns>
    private bool IsDefineNotAuthField(string parentFieldName, string refLinkName,
        string FieldName, string fieldType, List<string> defineNotAuthFieldList)
    {
        // Delegates the whole decision to the find-data service. Page_Load passes an empty parent
        // name, because table columns are checked at the top level.
        IFindDataService oService = ServiceFactory.getService() as IFindDataService;
        return oService.IsDefineNotAuthField(parentFieldName, refLinkName, FieldName,
            fieldType, defineNotAuthFieldList);
    }

    /// <summary>
    /// 返回单据无权限字段名列表
    /// </summary>
    /// <param name="vchName">实体名</param>
    /// <returns>无权限字段名列表</returns>
    private List<string> GetNotAuthFieldString(string vchName)
    {
        // Normalizes each name so it can be compared with the lowercased column names: "Item.Code"
        // becomes "item_code" and a null entry becomes "". Names that are duplicates after this
        // are dropped, and the first-seen order is kept.
        IFindDataService oService = ServiceFactory.getService() as IFindDataService;
        List<string> notAuthFieldNameList = oService.GetNotAuthFieldString(vchName);
        List<String> list = new List<String>();
        string tableColumnName="";
        foreach (string authName in notAuthFieldNameList)
        {
            tableColumnName = (authName + string.Empty).ToLower().Replace(".", "_");
            if (!list.Contains(tableColumnName))
            {
                list.Add(tableColumnName);
            }
        }
        return list;
    }

    /// <summary>
    /// Overwrites the key-like defaults given at declaration with fixed display texts, without any
    /// resource lookup.
    /// </summary>
    private void ReadResources()
    {
        saveSuccess = "保存成功";
        pageLoadError = "加载错误";
        saveFailed = "保存失败";
    }

    /// <summary>
    /// Builds client code that sets GridNames to an empty string and IsPostBack to the server flag
    /// as text ("True" or "False"). It also defines prepareGridData, which finds the grid's wrapper
    /// element by its ID plus "_div" and calls prepareData on it. For a grid with ID g, that lookup
    /// is document.getElementById('g_div').
    /// </summary>
    private string GetScript()
    {
        string script = "GridNames=";
        script += "'';";
      
        script += "var IsPostBack='" + IsPostBack + "';";
        script += " function prepareGridData(){ ";
        script += "var " + MelverelGrid1.ID + " =document.getElementById('" + MelverelGrid1.ID + "_div');";
        script += MelverelGrid1.ID + ".prepareData(); ";
        script += "}";
        return script;
    }

    /// <summary>
    /// Adds the grid's columns only when the grid has none yet. Most columns stay hidden; the
    /// original title, the editable title, the visibility check box and, when requested, the sort
    /// combo are shown.
    /// </summary>
    private void InitGrid(MelverelGrid grid)
    {
        if(grid.Columns.Count==0)
        {
            // The hidden ID column carries each row's column or group ID. GetTableChangedInfo uses
            // it to find the object each row updates.
            TextBoxColumn tbxIDColumn = new TextBoxColumn("ID","id");
            tbxIDColumn.Visible = false;
            tbxIDColumn.DataType = typeof(Int32).FullName;
            grid.Columns.Add(tbxIDColumn);

            // CtlIndex holds the display order. It is hidden, and for grouped tables
            // GetTableChangedInfo rewrites it from row positions on save.
            TextBoxColumn tbxEnableColumn = new TextBoxColumn("CtlIndex", ResourceHelper.GetResourceValue("Voucher", "Voucher8001"));
            tbxEnableColumn.Visible = false;
            tbxEnableColumn.Width = new Unit(60);
            grid.Columns.Add(tbxEnableColumn);

            TextBoxColumn tbxNameColumn = new TextBoxColumn("Name", ResourceHelper.GetResourceValue("Voucher", "Voucher8021"));
            tbxNameColumn.ReadOnly = true;
            tbxNameColumn.Visible = false;
            grid.Columns.Add(tbxNameColumn);

            TextBoxColumn tbxOriginalTitleColumn = new TextBoxColumn("OriginalTitle", ResourceHelper.GetResourceValue("Voucher", "Voucher8002"));
            tbxOriginalTitleColumn.DataType = typeof(string).ToString();
            tbxOriginalTitleColumn.MaxLength = 50;
            tbxOriginalTitleColumn.ReadOnly = true;
            tbxOriginalTitleColumn.Width = new Unit(137);
            grid.Columns.Add(tbxOriginalTitleColumn);

            TextBoxColumn tbxTitleColumn = new TextBoxColumn("Title", ResourceHelper.GetResourceValue("Voucher", "Voucher8022"));
            tbxTitleColumn.DataType = typeof(string).ToString();
            tbxTitleColumn.MaxLength = 50;
            tbxTitleColumn.AllowNull = false;
            tbxTitleColumn.Width = new Unit(137);
            grid.Columns.Add(tbxTitleColumn);

            //允许空
            CheckBoxColumn cbxAllowNullColumn = new CheckBoxColumn();
            cbxAllowNullColumn.Visible = false;
            cbxAllowNullColumn.Title = ResourceHelper.GetResourceValue("Voucher", "Voucher8003");
            cbxAllowNullColumn.Name = "AllowNull";
            cbxAllowNullColumn.Width = new Unit(80);
            grid.Columns.Add(cbxAllowNullColumn);

            // Columns prefixed with "o" record whether the matching property may be changed.
            // SetGridDataSource uses them to enable or disable the editable cells.
            CheckBoxColumn cbxoriginalAllowNullColumn = new CheckBoxColumn();
            cbxoriginalAllowNullColumn.Title = ResourceHelper.GetResourceValue("Voucher", "Voucher8004");
            cbxoriginalAllowNullColumn.Name = "oAllowNull";
            cbxoriginalAllowNullColumn.Width = new Unit(60);
            cbxoriginalAllowNullColumn.Visible = false;
            grid.Columns.Add(cbxoriginalAllowNullColumn);

            //编辑只读
            CheckBoxColumn cbxEditReadOnlyColumn = new CheckBoxColumn();
            cbxEditReadOnlyColumn.Visible = false;
            cbxEditReadOnlyColumn.Title = ResourceHelper.GetResourceValue("Voucher", "Voucher8044");
            cbxEditReadOnlyColumn.Name = "EditReadOnly";
            cbxEditReadOnlyColumn.Width = new Unit(80);
            grid.Columns.Add(cbxEditReadOnlyColumn);

            CheckBoxColumn cbxOriginalEditReadOnlyColumn = new CheckBoxColumn();
            cbxOriginalEditReadOnlyColumn.Visible = false;
            cbxOriginalEditReadOnlyColumn.Title = ResourceHelper.GetResourceValue("Voucher", "Voucher8045");
            cbxOriginalEditReadOnlyColumn.Name = "oEditReadOnly";
            cbxOriginalEditReadOnlyColumn.Width = new Unit(60);
            grid.Columns.Add(cbxOriginalEditReadOnlyColumn);


            CheckBoxColumn cbxVisibleColumn = new CheckBoxColumn();
            cbxVisibleColumn.Title = ResourceHelper.GetResourceValue("Voucher", "Voucher8005");
            cbxVisibleColumn.Name = "Visible";
            cbxVisibleColumn.Width = new Unit(45);
            grid.Columns.Add(cbxVisibleColumn);

            CheckBoxColumn cbxoriginalVisibleColumn = new CheckBoxColumn();
            cbxoriginalVisibleColumn.Title = ResourceHelper.GetResourceValue("Voucher", "Voucher8006");
            cbxoriginalVisibleColumn.Name = "oVisible";
            cbxoriginalVisibleColumn.Width = new Unit(60);
            cbxoriginalVisibleColumn.Visible = false;
            grid.Columns.Add(cbxoriginalVisibleColumn);

            TextBoxColumn tbxSortByColumn = new TextBoxColumn("DefaultValue", ResourceHelper.GetResourceValue("Voucher", "Voucher8116"));
            tbxSortByColumn.DataType = typeof(string).ToString();
            tbxSortByColumn.MaxLength = 50;
            tbxSortByColumn.Visible = false;
            grid.Columns.Add(tbxSortByColumn);

            // Width accepts whole numbers from 1 to 880 and may not be empty, even though the
            // column is hidden.
            TextBoxColumn tbxWidthColumn = new TextBoxColumn("Width", ResourceHelper.GetResourceValue("Voucher", "Voucher8127"));
            tbxWidthColumn.AllowNull = false;
            tbxWidthColumn.DataType = typeof(Int32).ToString();
            tbxWidthColumn.Width = Unit.Pixel(60);
            tbxWidthColumn.MinValue = "1";
            tbxWidthColumn.MaxValue = "880";
            tbxWidthColumn.Visible = false;
            grid.Columns.Add(tbxWidthColumn);
            //级别列
            TextBoxColumn tbxLevelColumn = new TextBoxColumn("Level", "级别");
            tbxLevelColumn.DataType = typeof(Int32).ToString();
            tbxLevelColumn.Visible = false ;
            grid.Columns.Add(tbxLevelColumn);
            //上级分组ID，如果是分组Column的话，便于寻找父级分组
            TextBoxColumn tbxParentGroupColumn = new TextBoxColumn("ParentGroup", "上级分组ID");
            
            tbxParentGroupColumn.DataType = typeof(string).ToString();
            tbxParentGroupColumn.Visible = false;            
            grid.Columns.Add(tbxParentGroupColumn);

            //排序方式
            ComboColumn cbxSortModeColumn = new ComboColumn("OrderModeName", "排序");

            // The sort combo is shown only when ShowOrderMode is exactly "1".
            if (Request.QueryString["ShowOrderMode"] != null && Request.QueryString["ShowOrderMode"] == "1")
            {
                cbxSortModeColumn.Visible = true;
            }
            else
            {
                cbxSortModeColumn.Visible = false;
            }
            cbxSortModeColumn.ReadOnly = false;
            cbxSortModeColumn.DataType = typeof(string).ToString();
            cbxSortModeColumn.Width = System.Web.UI.WebControls.Unit.Pixel(60);
            cbxSortModeColumn.IDColumn = "OrderMode";
            grid.Columns.Add(cbxSortModeColumn);

            // The combo offers display texts with the values ASC, DESC and empty. Rows store the
            // display text, which GetTableChangedInfo maps back to numeric codes.
            DropDownList sortList = cbxSortModeColumn.ControlEditor as DropDownList;
            sortList.Items.Add(new ListItem("升序", "ASC"));
            sortList.Items.Add(new ListItem("降序", "DESC"));
            sortList.Items.Add(new ListItem("无排序", ""));
        }
    }

    /// <summary>
    /// Column order here is a contract: FillColumnTable adds rows by position, so the values it
    /// passes must keep exactly this order. ParentGroupID is typed object and accepts whatever ID
    /// value the group supplies.
    /// </summary>
    private DataTable InitDataTable()
    {
        DataTable dt = new DataTable();
        DataColumn id = new DataColumn("ID", typeof(Int32));
        DataColumn ctlindex  = new DataColumn("CtlIndex", typeof(Int32));
        DataColumn name = new DataColumn("Name", typeof(string));
        DataColumn originaltitle = new DataColumn("OriginalTitle", typeof(string));
        DataColumn title = new DataColumn("Title", typeof(string));
        DataColumn visible = new DataColumn("Visible", typeof(bool));
        DataColumn originalvisible = new DataColumn("oVisible", typeof(bool));
        DataColumn allownull = new DataColumn("AllowNull", typeof(bool));
        DataColumn originalallownull = new DataColumn("oAllowNull", typeof(bool));
        DataColumn editreadonly = new DataColumn("EditReadOnly", typeof(bool));
        DataColumn originaleditreadonly = new DataColumn("oEditReadOnly", typeof(bool));
        DataColumn defaultvalue = new DataColumn("DefaultValue",typeof(string));
        DataColumn width = new DataColumn("Width", typeof(Int32));
        DataColumn enbleoredit = new DataColumn("Enable", typeof(bool));
        DataColumn allowuserdef = new DataColumn("AllowUserDef", typeof(bool));
        DataColumn level = new DataColumn("Level", typeof(Int32));
        DataColumn parentgroup = new DataColumn("ParentGroupID", typeof(object));
        DataColumn isgroupcolumn = new DataColumn("IsGroupColumn",typeof(bool));
        DataColumn ordermode = new DataColumn("OrderModeName", typeof(string));
        
        dt.Columns.Add(id);
        dt.Columns.Add(ctlindex);
        dt.Columns.Add(name);
        dt.Columns.Add(originaltitle);
        dt.Columns.Add(title);
        dt.Columns.Add(visible);
        dt.Columns.Add(originalvisible);
        dt.Columns.Add(allownull);
        dt.Columns.Add(originalallownull);
        dt.Columns.Add(editreadonly);
        dt.Columns.Add(originaleditreadonly);
        dt.Columns.Add(defaultvalue);
        dt.Columns.Add(width);             
        dt.Columns.Add(enbleoredit);
        dt.Columns.Add(allowuserdef);
        dt.Columns.Add(level);
        dt.Columns.Add(parentgroup);
        dt.Columns.Add(isgroupcolumn);
        dt.Columns.Add(ordermode);
 
        return dt;
    }

    /// <summary>
    /// Applies layout and indentation settings, then tags the grid with the table's DTO name and ID
    /// as HTML attributes. It finishes by adding the columns through InitGrid.
    /// </summary>
    private void SetControls(TableInfo tbinfo)
    {
        MelverelGrid dg = MelverelGrid1;
        dg.ReadOnly = false;

        dg.AllowAdd = false;
        dg.AllowDelete = false;
        dg.Height = 340;
        dg.Width = 430;
        dg.ColumnSizeable = true;
        dg.RowHeaderVisible = true;
        // Names of page script functions the grid calls on row click, combo click, value change
        // and row check.
        dg.OnRowClicked = "myOnRowClicked";
        dg.OnComboClick = "myComboClick";
        dg.OnValueChange = "myOnValueChange";
        dg.OnRowDataCheck = "GridRowDataCheck";
        dg.IndentedColumn = "OriginalTitle";
        dg.IndentedLevelColumn = "Level";
        dg.ParentFieldName = tbinfo.Title;
        dg.Attributes.Add("Type","TableInfo");
        dg.Attributes.Add("DtoName",tbinfo.DtoName);
        dg.Attributes.Add("TableID",tbinfo.ID.ToString());

        InitGrid(dg);
    }

    /// <summary>
    /// Resets dt, then fills it through the group path when the table has column groups and through
    /// the flat column path otherwise. A null table leaves the grid unbound.
    /// </summary>
    private void SetTable(TableInfo tbinfo)
    {
        if (tbinfo == null)
        {
            return;
        }
        dt = InitDataTable();
        if (tbinfo.ColumnGroups != null && tbinfo.ColumnGroups.Count > 0)
        {
            SetGroupTable(tbinfo.ColumnGroups);
        }
        else
        {
            SetColumnTable(tbinfo.Columns);
        }
    }
   
    /// <summary>
    /// Every flat column enters at level 0 with an empty parent ID. FillColumnTable still drops
    /// columns that are hidden from the user or not user-definable.
    /// </summary>
    private void SetColumnTable(IList<TableColumnInfo> tcList)
    {
        foreach (TableColumnInfo tc in tcList)
        {
            FillColumnTable(tc,0,string.Empty);
        }
        SetGridDataSource();
    }

    /// <summary>
    /// Top-level groups that have subgroups are added together with all their descendants. A group
    /// without subgroups is added only when its level is 0.
    /// </summary>
    private void SetGroupTable(IList<TableColumnGroupInfo> tcgList)
    {
        foreach (TableColumnGroupInfo tcg in tcgList)
        {
            if (tcg.ColumnGroups != null && tcg.ColumnGroups.Count > 0)
            {
                    SetColumnGroupTable(tcg);
            }
            else if ((tcg.ColumnLevel == 0))
            {
                FillColumnGroupTable(tcg);
            }
        }
        SetGridDataSource();
    }
    /// <summary>
    /// Adds the group before its subgroups, recursing depth-first, so in dt each parent row comes
    /// before its descendants. SetGridDataSource relies on this order when it walks the rows
    /// backward.
    /// </summary>
    private void SetColumnGroupTable(TableColumnGroupInfo tcg)
    {
            FillColumnGroupTable(tcg);
            if (tcg.ColumnGroups != null && tcg.ColumnGroups.Count > 0)
            {
                foreach (TableColumnGroupInfo myTcg in tcg.ColumnGroups)
                {
                    SetColumnGroupTable(myTcg);
                }
            }
    }
    /// <summary>
    /// Turns a group into a grid row. A group that wraps a real column reuses that column object
    /// but overwrites its ID with the group ID, so the row ID identifies the group when Find runs
    /// on save. Otherwise a new column object is filled from the group and marked with
    /// dcIsGroupColumn.
    /// </summary>
    private void FillColumnGroupTable(TableColumnGroupInfo tcg)
    {
        #region FillColumnGroupTable
        TableColumnInfo tc = new TableColumnInfo();
        if (tcg.Column != null)
        {
            tc = tcg.Column;
            tc.ID = tcg.ID;
        }
        else
        {
            tc.ID = tcg.ID;
            tc.ColIndex = tcg.ColIndex;
            tc.Name = tcg.Name;
            if (tcg.Column == null)
            {
                // Uses a stored OriginalTitle field value when there is one, and falls back to the
                // group's own title.
                tc.OriginalTitle = tcg.GetFieldValue("OriginalTitle") != null ? tcg.GetFieldValue("OriginalTitle").ToString() : tcg.Title;
            }
            else
            {
                tc.OriginalTitle = tcg.Column.OriginalTitle;
            }
            tc.Title = tcg.Title;
            tc.Visible = tcg.Visible;
            tc.SetFieldValue("dcIsGroupColumn", true);
        }

        // In both branches, the row's level and parent ID come from the group, not from the
        // column.
        FillColumnTable(tc, tcg.ColumnLevel, tcg.ParentGroupID);
        #endregion
    }

    /// <summary>
    /// Adds a row only for columns that are both shown and user-definable. The check boxes invert
    /// the column flags: a checked AllowNull means the column is required (it stores !AllowNull), a
    /// checked EditReadOnly means editable (!ReadOnly), and Enable holds ReadOnly unchanged.
    /// </summary>
    private void FillColumnTable(TableColumnInfo tcinfo,int columnlevel,object parentgroupid)
    {
        #region FillColumnTable
        if (tcinfo.ShowSysField && tcinfo.AllowUserDef)
        {
            // Each of these flags says whether that property may be changed. When
            // getAllowDefineProp throws, the flag stays false and the matching cell ends up
            // disabled.
            bool visible = false;
            try
            {
                visible = tcinfo.getAllowDefineProp("Visible");
            }
            catch
            {
                visible = false;
            }
            bool allownull = false;
            try
            {
                allownull = tcinfo.getAllowDefineProp("AllowNull");
            }
            catch
            {
                allownull = false;
            }
            bool editReadOnly = false;
            try
            {
                editReadOnly = tcinfo.getAllowDefineProp("ReadOnly");
            }
            catch
            {
                editReadOnly = false;
            }

            bool isgroupcolumn = false;
            // Any non-null dcIsGroupColumn value, such as the one set by FillColumnGroupTable,
            // marks the row as a group row.
            if (tcinfo.GetFieldValue("dcIsGroupColumn") != null)
            {
                isgroupcolumn = true;
            }

            // SortDirection goes into the text column OrderModeName as its code, for example "1".
            // SetGridDataSource later turns that code into display text.
            dt.Rows.Add(
                      tcinfo.ID,
                      tcinfo.ColIndex,
                      tcinfo.Name,
                      tcinfo.OriginalTitle,
                      tcinfo.Title,
                      tcinfo.Visible,
                      visible,
                      !tcinfo.AllowNull,
                      allownull,
                      !tcinfo.ReadOnly,
                      editReadOnly,
                      tcinfo.DefaultValue,
                      tcinfo.Width,
                      tcinfo.ReadOnly,
                      tcinfo.AllowUserDef,
                      columnlevel,
                      parentgroupid,
                      isgroupcolumn,
                      tcinfo.SortDirection
                  );
        }
        #endregion
    }

    private void SetGridDataSource()
    {
        // Walks backward so that removing a row does not skip the next one. Child group rows come
        // after their parent, so they are already resolved by the time the parent is reached.
        for (int i = dt.Rows.Count - 1; i >= 0; i--)
        {
            if ((bool)dt.Rows[i]["IsGroupColumn"])
            {
                // A group row that no row names as its parent is removed. Otherwise its Visible
                // and oVisible become the AND of its children's values: children with Visible true
                // and false give the group false.
                if (dt.Select("parentgroupid='" + dt.Rows[i]["ID"].ToString() + "'").Length==0)
                {
                    dt.Rows.RemoveAt(i);
                    
                }
                else
                {
                    DataRow[] drs = dt.Select("parentgroupid='" + dt.Rows[i]["ID"].ToString() + "'");
                    bool reVisible = true;
                    bool reorgVisible = true;
                    for (int subChildIndex = 0; subChildIndex < drs.Length; subChildIndex++)
                    {
                        reVisible = reVisible && Convert.ToBoolean(drs[subChildIndex]["Visible"]);
                        reorgVisible = reorgVisible && Convert.ToBoolean(drs[subChildIndex]["oVisible"]);
                    }
                    dt.Rows[i]["Visible"] = reVisible;
                    dt.Rows[i]["oVisible"] = reorgVisible;
                }
            }
            else
            {
                // Code "0" shows the ascending text, "1" the descending text, and "2" or an empty
                // value the no-sort text. Code "3" also shows no sort but disables the cell; any
                // other text is left unchanged.
                if (dt.Rows[i]["OrderModeName"].ToString() == "0")
                    dt.Rows[i]["OrderModeName"]= "升序";
                else if (dt.Rows[i]["OrderModeName"].ToString() == "1")
                    dt.Rows[i]["OrderModeName"] = "降序";
                else if (dt.Rows[i]["OrderModeName"].ToString()=="2" || (dt.Rows[i]["OrderModeName"] + string.Empty)==string.Empty)
                    dt.Rows[i]["OrderModeName"] = "无排序";
                else if (dt.Rows[i]["OrderModeName"].ToString() =="3")//不可设置排序
                {
                    dt.Rows[i]["OrderModeName"] = "无排序";
                    MelverelGrid1.setEnableCell(i,"OrderModeName",false);
                }
            }
        }
        MelverelGrid1.DataSource = dt.DefaultView;
        
        // Enables the AllowNull, Visible and EditReadOnly cells only where the matching "o" flag
        // is true. Rows whose Name contains "freeitem" in any case also get Title, AllowNull and
        // EditReadOnly disabled.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            MelverelGrid1.setEnableCell(i,"AllowNull",Convert.ToBoolean( dt.Rows[i]["oAllowNull"]));
            MelverelGrid1.setEnableCell(i,"Visible",Convert.ToBoolean(dt.Rows[i]["oVisible"]));
            MelverelGrid1.setEnableCell(i,"EditReadOnly",Convert.ToBoolean(dt.Rows[i]["oEditReadOnly"]));
           
            if (dt.Rows[i]["Name"].ToString().ToLower().IndexOf("freeitem") != -1)//FreeItem等值项的权限不生效
            {
                MelverelGrid1.setEnableCell(i, "Title", false);
                MelverelGrid1.setEnableCell(i, "AllowNull", false);
                MelverelGrid1.setEnableCell(i, "EditReadOnly", false);
            }
        }
        // Appends a ColumnSetInit call for this grid's client ID to loadJavaScript.
        loadJavaScript = loadJavaScript + "ColumnSetInit('" + MelverelGrid1.ClientID + "');";
    }

    /// <summary>
    /// Copies the grid edits back into tbinfo and returns that same object. It is marked Modified
    /// if it was UnChanged.
    /// </summary>
    private TableInfo GetTableChangedInfo(TableInfo tbinfo)
    {
        MelverelGrid dgTemp = MelverelGrid1;
        // When the grid has no data source, no row edits are applied and only the table status is
        // touched.
        DataTable dt = (DataTable)dgTemp.DataSource;

        if (dt != null)
        {
            #region ForColumnGroup
            // For grouped tables, every row gets CtlIndex set to its position in the whole table
            // plus one, processed one level at a time until a level has no rows. For example, rows
            // A (level 0), a1 (1), a2 (1), B (0) get 1, 2, 3, 4, so sorting siblings by index
            // keeps the grid order.
            if (tbinfo.ColumnGroups != null && tbinfo.ColumnGroups.Count > 0)
            {
                int curGroupLevel=0;
				// Get the row's in this level
                DataRow[] drs = dt.Select("Level=" + curGroupLevel);			
				while (drs != null && drs.Length > 0)
				{
					for (int columnIndex=0;columnIndex<dt.Rows.Count;columnIndex++)
					{
						if (dt.Rows[columnIndex]["Level"].ToString()==curGroupLevel.ToString())
						{	
								dt.Rows[columnIndex]["CtlIndex"]=columnIndex+1; 
						}
					}
					// Next Level
					curGroupLevel++;
					// Get the row's in the next level
					drs = dt.Select("Level=" + curGroupLevel);
				}
			
            }
            #endregion

            #region ForTableColumn
            foreach (DataRow dr in dt.Rows)
            {
                if (tbinfo.ColumnGroups != null && tbinfo.ColumnGroups.Count > 0)
                {
                    // In grouped tables each row ID is looked up as a group ID (see
                    // FillColumnGroupTable). The group takes the row's index, title and
                    // visibility, and a wrapped column takes the same values plus its sort code.
                    TableColumnGroupInfo tcg = new TableColumnGroupInfo();
                    tcg = Find(dr["ID"].ToString());
                    if (tcg != null)
                    {
                        tcg.ColIndex =Convert.ToInt32(dr["CtlIndex"]);
                        tcg.Title = dr["Title"].ToString();
                        tcg.Visible = Convert.ToBoolean(dr["Visible"]);
                        tcg.Status = Ufida.T.EAP.Domains.DTOStatus.Modified;
                        if( tcg.Column != null)
                        {
                            TableColumnInfo tci = tcg.Column;
                            tci.ColIndex = Convert.ToInt32(dr["CtlIndex"]);
                            tci.Visible = Convert.ToBoolean(dr["Visible"]);
                            tci.Title = dr["Title"].ToString();

                            if (dr["OrderModeName"] != null)
                            {
                                // Sort text is mapped back to codes 0, 1 and 2; a locked column
                                // (code 3) keeps 3. Any other text, including an empty cell,
                                // stores 3.
                                switch (dr["OrderModeName"] + string.Empty)
                                {

                                    case "升序": tci.SortDirection = 0; break;//升序
                                    case "降序": tci.SortDirection = 1; break;//降序
                                    case "无排序": tci.SortDirection = tci.SortDirection == 3 ? 3 : 2; break;//不排序
                                    default: tci.SortDirection = 3; break;//不可排序
                                }
                            }
                            tci.Status = Ufida.T.EAP.Domains.DTOStatus.Modified;

                        }
                    }
                }
                else
                {
                    // Flat tables match each row to a column by comparing IDs as text. Rows with
                    // no matching column are ignored.
                    TableColumnInfo tci = null;
                    foreach (TableColumnInfo tc in tbinfo.Columns)
                    {
                        if (dr["ID"].ToString() == tc.ID.ToString())
                        {
                            tci = tc;
                            break;
                        }
                    }
                    if (tci != null)
                    {

                        // Flat tables are not renumbered: the index is taken exactly as the grid
                        // holds it.
                        int newIndex = Convert.ToInt32(dr["CtlIndex"]);

                        tci.ColIndex = newIndex;
                        tci.Visible = Convert.ToBoolean(dr["Visible"]);
                        tci.Title = dr["Title"].ToString();

                        if (dr["OrderModeName"] != null)
                        {
                            switch (dr["OrderModeName"] + string.Empty)
                            {
                                case "升序": tci.SortDirection = 0;break;//升序
                                case "降序": tci.SortDirection = 1;break;//降序
                                case "无排序": tci.SortDirection = tci.SortDirection == 3 ? 3 : 2;break;//不排序
                                default: tci.SortDirection = 3;break;//不可排序
                            }
                        }

                        tci.Status = Ufida.T.EAP.Domains.DTOStatus.Modified;
                    }
                }

            }
            #endregion

            #region ForColumnGroups
            // Sorts the top-level groups, and then each level of subgroups, by the new ColIndex,
            // so the saved order follows the grid rows.
            if (tbinfo.ColumnGroups != null && tbinfo.ColumnGroups.Count > 0)
            {
                (tbinfo.ColumnGroups as List<TableColumnGroupInfo>).Sort(SortColumnGroups);
                foreach (TableColumnGroupInfo tcg in tbinfo.ColumnGroups)
                {
                    (tcg.ColumnGroups as List<TableColumnGroupInfo>).Sort(SortColumnGroups);
                    Sort(tcg);
                }
            }
            #endregion
        }
        // Marks an UnChanged table Modified so the save sees it as changed.
        if (tbinfo.Status == Ufida.T.EAP.Domains.DTOStatus.UnChanged)
        {
            tbinfo.Status = Ufida.T.EAP.Domains.DTOStatus.Modified;
        }
        return tbinfo;
    }

    private void GetColumnChangedInfo(TableInfo tbinfo, DataRow dr, int hidCtlIndexs)
    {
    }

    /// <summary>
    /// Recursively sorts the subgroup lists below tcg by ColIndex. It stops at groups that wrap a
    /// column and leaves their subgroups as they are.
    /// </summary>
    private void Sort(TableColumnGroupInfo tcg)
    {
        if (tcg.Column != null)
        {
            return;
        }
        foreach (TableColumnGroupInfo subtcg in tcg.ColumnGroups)
        {
            (subtcg.ColumnGroups as List<TableColumnGroupInfo>).Sort(SortColumnGroups);
            Sort(subtcg);
        }
    }

    /// <summary>
    /// Ascending comparison on ColIndex for List.Sort. Equal indexes compare as 0, and List.Sort
    /// does not guarantee the relative order of equal items.
    /// </summary>
    private int SortColumnGroups(TableColumnGroupInfo tcg1, TableColumnGroupInfo tcg2)
    {
        if (tcg1.ColIndex < tcg2.ColIndex)
        {
            return -1;
        }
        else if (tcg1.ColIndex == tcg2.ColIndex)
        {
            return 0;
        }
        else
        {
            return 1;
        }
    }

    /// <summary>
    /// Depth-first search of the tableInfo field's groups for the first group whose ID text equals
    /// id, or null when none matches. btnSave_Click passes this same field to GetTableChangedInfo,
    /// so the search and the update work on one tree.
    /// </summary>
    private TableColumnGroupInfo Find(string id)
    {
        TableColumnGroupInfo child = null;
        foreach (TableColumnGroupInfo tcg in tableInfo.ColumnGroups)
        {
            if (tcg.ID.ToString() == id)
            {
                return tcg;
            }
            child = FindColumnGroupInfo(tcg, id);
            if (child != null)
            {
                return child;
            }
        }
        return child;
    }
    /// <summary>
    /// Checks each direct subgroup first and then searches inside it before moving to the next
    /// sibling, so a match nearer the front of the list wins.
    /// </summary>
    private TableColumnGroupInfo FindColumnGroupInfo(TableColumnGroupInfo tcg, string id)
    {
        foreach (TableColumnGroupInfo t in tcg.ColumnGroups)
        {
            if (t.ID.ToString() == id)
            {
                return t;
            }
            TableColumnGroupInfo child = FindColumnGroupInfo(t, id);
            if (child != null)
            {
                return child;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the first index at or above newIndex that is not in hidCtlIndexs. With {3, 4} and 3,
    /// it tries 3, then 4, and returns 5.
    /// </summary>
    private int GetCurControlIndex(IList<int> hidCtlIndexs, int newIndex)
    {
        if (hidCtlIndexs.Contains(newIndex))
        {
            return GetCurControlIndex(hidCtlIndexs, newIndex + 1);
        }
        else
        {
            return newIndex;
        }
    }

    /// <summary>
    /// Marks every group at every depth Modified before a grouped save, including groups that never
    /// appeared as grid rows.
    /// </summary>
    private void ResetDtoStatus(IList<TableColumnGroupInfo> tcgList)
    {
        foreach (TableColumnGroupInfo tcg in tcgList)
        {
            tcg.Status = Ufida.T.EAP.Domains.DTOStatus.Modified;
            ResetDtoStatus(tcg.ColumnGroups);
        }
    }

    /// <summary>
    /// Runs after this request's Page_Load, so tableInfo is a freshly loaded and filtered
    /// definition.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Only MutexException is caught here; any other exception from building or saving the
        // table passes out of the handler.
        try
        {
            if (tableInfo != null)
            {
                //for 获取修改后的信息
                tableInfo = GetTableChangedInfo(tableInfo);
                // Grouped tables are saved with the flag true after every group is marked
                // Modified; flat tables are saved with false.
                if (tableInfo.ColumnGroups != null && tableInfo.ColumnGroups.Count > 0)
                {
                    ResetDtoStatus(tableInfo.ColumnGroups);
                    tgService.SaveTableInfo(tableInfo, true);
                }
                else
                {
                    tgService.SaveTableInfo(tableInfo, false);
                }
            }
            else
            {
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "SaveFailed", "bChanged=false;TalertOnServer('" + pageLoadError + "',5);", true);
                return;
            }
        }
        catch (MutexException me)
        {                       
            // The grid is refilled from tableInfo, which holds any edits already copied in. The
            // prepare script is registered before the shared handler reports the error.
            SetTable(tableInfo);
            string script = "<script language='javascript'> ";
            script += GetScript();
            script += "</script>";
            if (!Page.ClientScript.IsClientScriptBlockRegistered("prepare"))
            {
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "prepare", script);
            }
            ExceptionHandlerFactory.GetExceptionHandler(me).Handle(this);
            return;
        }
        {
            // This registration is skipped when Page_Load has already registered the prepare key.
            string script = "<script language='javascript'> ";
            script += GetScript();
            script += "</script>";
            if (!Page.ClientScript.IsClientScriptBlockRegistered("prepare"))
            {
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "prepare", script);
            }
        }
        // The success script sets returnValue on the top window, clears bChanged, shows the
        // success text and hides the enclosing modal dialog.
        Page.ClientScript.RegisterClientScriptBlock(GetType(), "SaveSuccess", "top.window.returnValue=true;bChanged=false;TalertOnServer('" + saveSuccess + "',5);frameElement.modalDialog.modal('hide');", true);
    }
}
