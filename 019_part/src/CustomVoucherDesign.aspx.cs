/*
 * Drives a Web Forms page on which a user configures how a voucher is shown: which header labels
 * and grid columns are visible, required, editable and retitled, the summary settings of summary
 * tables, and a few display options. Page_Load checks the login, reads the query string, loads the
 * voucher through VoucherHelper, builds one grid per visible tab or table inside a tab strip and
 * registers script that lists those grids. The browser then fills and saves the grids through the
 * AjaxPro methods. Most of these reload the voucher, convert between its labels, columns and
 * column groups and rows shaped like dtSchema, write changes through the design service and finish
 * with VoucherHelper.ResetVoucher. The services, dtSchema, the template table and the two summary
 * lookups are static, so every page instance shares them. The Ajax methods rely on an earlier
 * Page_Load having built dtSchema and filled the lookups.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Interface;
using System.Text;
using Smart.Web.UI.WebControls;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.WebControls.Grid;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.DataStruct.SystemVo;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.ZalleLix.UI;
using Ufida.T.EAP.WebController;
using Ufida.T.EAP.UIP;

public partial class DragDesign_CustomVoucherDesign : Ufida.T.EAP.BasePage
{
    /// <summary>
    /// Dock choice parsed from the first part of extendParas by SaveGLDocOptionSetting; "0" stores
    /// ChildGridAncherType 3 on child tables and any other value stores 4.
    /// </summary>
    private string DockStyle = "0";
    /// <summary>
    /// Line choice parsed from the second part of extendParas; "0" stores ShowAmountLine "True" on
    /// the AmountCr and AmountDr columns of Entrys, and anything else stores "False".
    /// </summary>
    private string LineDisplay = "0";

    /// <summary>
    /// Rebuilt by GridsDateBind on each first load; its order becomes the tab order, the page-view
    /// order and the order of names in the GridNames script.
    /// </summary>
    public IList<MelverelGrid> Grids = new List<MelverelGrid>();

    /// <summary>
    /// Both services come from the same argumentless ServiceFactory.getService call, cast to
    /// different interfaces, and are created once when the class is first used.
    /// </summary>
    public static IVoucherService vouService = (IVoucherService)Ufida.T.EAP.Aop.ServiceFactory.getService();
    public static IVoucherDesignService vouDesService = (IVoucherDesignService)Ufida.T.EAP.Aop.ServiceFactory.getService();
    /// <summary>
    /// Row layout shared by every metadata table: Page_Load builds it once through newDataTable,
    /// the read methods clone its structure and ConvertJSONObjectToDataTable passes it as the
    /// target. It stays null until a page load has run.
    /// </summary>
    private static DataTable dtSchema = null;
    /// <summary>
    /// Grid template loaded once from the voucherSettingTemplate table and then adjusted in place
    /// before each grid is loaded from it.
    /// </summary>
    private static TableInfo tbTemplate = null;
    /// <summary>
    /// Text/value pairs for summary order. InitCollection fills it, GetTextByValue turns stored
    /// values into display texts before rows go to the browser, and the indexer turns texts back
    /// into values when rows are saved.
    /// </summary>
    private static SCollSum collSumOrder = new SCollSum();
    /// <summary>
    /// Same role for summary type; its first entry is an empty pair so a column can carry no
    /// summary type.
    /// </summary>
    private static SCollSum collSumType = new SCollSum();
    /// <summary>
    /// Return address: the BackUrl query value when present, otherwise the RawUrl kept in session,
    /// and "#" when filtering the query value fails.
    /// </summary>
    public string strBackUrl = "#";
    /// <summary>
    /// Used when the query string has no VoucherName; set to empty when the supplied name fails
    /// FilterParameter.
    /// </summary>
    public string strVoucherName = "SaleOrder";
    /// <summary>
    /// Collects one ColumnSetInit call for each grid bound in SetGridDataSource.
    /// </summary>
    protected string strLoadJavaScript = string.Empty;
    /// <summary>
    /// Written into the page script through JavaScriptStringEncode, so quotes in the title are
    /// escaped inside the string literal.
    /// </summary>
    public string strVoucherTitle = string.Empty;
    /// <summary>
    /// Menu code from the mId query value; it is also kept in session so the Ajax methods load the
    /// same menu-specific voucher.
    /// </summary>
    public string strMenuCode = string.Empty;
    public string strHelpPath = "SYS/BasicFileSetting/FileSetting.htm";
    protected DefaultProfile Profile { get { return (DefaultProfile)Context.Profile; } }

    protected HttpApplication ApplicationInstance { get { return Context.ApplicationInstance; } }

    // 单据信息
    private VoucherInfo voucherInfo;

    // 汇总表脚注对象
    public MelverelGrid footMelverelGrid;

    // 更新列名使用
    public IList<UpdateTitleInfo> lstUpdateTitle = new List<UpdateTitleInfo>();

    /// <summary>
    /// 初始化排序信息
    /// </summary>
    private void InitCollection()
    {
        // The lookups are static, so each rebuild clears them first; without this, every first
        // load would append another copy of each entry.
        collSumOrder.Clear();
        collSumOrder.Add(ResourceHelper.GetResourceValue("Voucher", "Voucher8140"), "1");
        collSumOrder.Add(ResourceHelper.GetResourceValue("Voucher", "Voucher8141"), "2");
        collSumOrder.Add(ResourceHelper.GetResourceValue("Voucher", "Voucher8160"), "3");
        collSumType.Clear();
        collSumType.Add(string.Empty, string.Empty);
        collSumType.Add(ResourceHelper.GetResourceValue("Voucher", "Voucher8142"), "1");
        collSumType.Add(ResourceHelper.GetResourceValue("Voucher", "Voucher8143"), "2");
        collSumType.Add(ResourceHelper.GetResourceValue("Voucher", "Voucher8144"), "3");
        collSumType.Add(ResourceHelper.GetResourceValue("Voucher", "Voucher8145"), "4");
    }

    /// <summary>
    /// 判断是否已存在同名单据
    /// </summary>
    /// <param name="strVoucherTitle"></param>
    /// <returns>"1"存在，"0"不存在</returns>
    [AjaxPro.AjaxMethod]
    public string CheckHasVoucher(string strVoucherTitle)
    {
        // Fetches the whole voucher list with -1 and an empty string as arguments and compares
        // titles exactly, case included. The first match returns "1"; a null or empty list, or no
        // match, returns "0".
        IList<VoucherInfo> vouchers = vouService.getAllVoucher(-1, string.Empty);
        for (int i = 0; vouchers != null && vouchers.Count > 0 && i < vouchers.Count; i++)
        {
            if (vouchers[i].Title == strVoucherTitle)
            {
                return "1";
            }
        }
        return "0";
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Registering the type lets page script call the AjaxMethod members of this class.
        AjaxPro.Utility.RegisterTypeForAjax(typeof(DragDesign_CustomVoucherDesign));
        #region 检查会话是否过期
        try
        {
            // When the current user is not a UserInfo, the as cast yields null and IsLogin throws;
            // that exception goes through the same handler as SessionException.
            UserInfo userInfo = TPContext.Current.User as UserInfo;
            if (!userInfo.IsLogin)
            {
                throw new SessionException();
            }

        }
        catch (Exception exp)
        {
            // The handler is chosen from the exception type and acts on this page; returning stops
            // every later step of the load.
            Ufida.T.UIP.Base.ExceptionHandler.ExceptionHandlerFactory.GetExceptionHandler(exp).Handle(this);
            return;
        }
        #endregion 检查会话是否过期

        // A negative expiry marks the response as already expired, so the browser fetches the page
        // again rather than reusing a cached copy.
        Page.Response.Expires = -1;
        // Shown by default; the voucher-name, IsAllowUDI and UserDefine checks below may hide it
        // again.
        btnAdvanceSet.Visible = true;

        AjaxPro.Utility.RegisterTypeForAjax(typeof(DragDesign_CustomVoucherDesign));

        #region 获取页面的属性
        // The name is trimmed and passed to FilterInfo.FilterParameter; if that throws, the name
        // becomes empty rather than keeping the rejected text.
        if (Request.QueryString["VoucherName"] != null && Request.QueryString["VoucherName"] != string.Empty)
        {
            try
            {
                strVoucherName = Request.QueryString["VoucherName"].Trim();
                FilterInfo.FilterParameter(strVoucherName);
            }
            catch
            {
                strVoucherName = string.Empty;
            }
        }
        if (Request.QueryString["BackUrl"] != null && Request.QueryString["BackUrl"] != string.Empty)
        {
            try
            {
                strBackUrl = Request.QueryString["BackUrl"].Trim();
                FilterInfo.FilterParameter(strBackUrl);
            }
            catch
            {
                strBackUrl = "#";
            }
        }
        else
        {
            // Without a BackUrl value, the RawUrl stored in session is used once and then cleared,
            // so a later load does not pick up the same address.
            if (TPContext.Current.Session["RawUrl"] != null)
            {
                strBackUrl = TPContext.Current.Session["RawUrl"].ToString();
            }
            TPContext.Current.Session["RawUrl"] = null;
        }

        // Built only on the first load in the process; later loads and the Ajax methods reuse the
        // same schema.
        if (dtSchema == null)
        {
            dtSchema = newDataTable();
        }

        #endregion 获取页面的属性

        try
        {
            // 判断是否存在菜单参数
            string mId = HttpGetter.GetString("mId");

            // With an mId, the menu code is saved in session before the lookup, so the Ajax
            // methods, which read MenuCode from session, resolve the same voucher. Without one,
            // the voucher is loaded with a null menu code.
            if (!string.IsNullOrWhiteSpace(mId))
            {
                strMenuCode = mId;
                TPContext.Current.Session["MenuCode"] = strMenuCode; // 保存菜单
                voucherInfo = VoucherHelper.getVoucherInfo(strVoucherName, TPContext.Current.Session["MenuCode"].ToString());
            }
            else
            {
                voucherInfo = VoucherHelper.getVoucherInfo(strVoucherName, null);
            }
        }
        catch (Exception exp)
        {
            Ufida.T.UIP.Base.ExceptionHandler.ExceptionHandlerFactory.GetExceptionHandler(exp).Handle(this);
            return;
        }
        // Base-document vouchers get their own page title and help page; every other style gets
        // the column-setting title and help page.
        if (voucherInfo.VoucherStyle == (int)EnumVoucherStyle.Basedoc)
        {
            this.Title = "基础档案设置";
            strHelpPath = "SYS/BasicFileSetting/FileSetting.htm";
        }
        else
        {
            this.Title = "栏目设置";
            strHelpPath = "PO/Subject/Cote.htm";
        }
        // 设置页面Title
        try
        {
            // A null Title makes Trim throw; the empty catch then leaves strVoucherTitle as the
            // empty string.
            strVoucherTitle = voucherInfo.Title.Trim();
        }
        catch { }

        // Both option buttons are hidden for Account, GL0150, SaleExpenseAllocation and any
        // voucher whose IsAllowUDI is false; only the remaining vouchers look at UserDefine.
        if (strVoucherName == "Account" || strVoucherName == "GL0150")
        {
            btnAdvanceSet.Visible = false;
            btnAuxAccountingSet.Visible = false;
        }
        else if (strVoucherName == "SaleExpenseAllocation")
        {
            btnAdvanceSet.Visible = false;
            btnAuxAccountingSet.Visible = false;
        }
        else if (!voucherInfo.IsAllowUDI)
        {
            btnAdvanceSet.Visible = false;
            btnAuxAccountingSet.Visible = false;
        }
        else
        {
            // UserDefine "0" hides the advanced button, while "1" or any other non-empty value
            // shows it; a missing value keeps the default set above. The auxiliary button stays
            // hidden in every case of this branch.
            if (Request.QueryString["UserDefine"] != null && Request.QueryString["UserDefine"] != string.Empty)
            {
                try
                {
                    if (Request.QueryString["UserDefine"].Trim() == "1")
                    {
                        btnAdvanceSet.Visible = true;
                    }
                    else if (Request.QueryString["UserDefine"].Trim() == "0")
                    {
                        btnAdvanceSet.Visible = false;
                    }
                    else
                    {
                        btnAdvanceSet.Visible = true;
                    }
                }
                catch { }
            }
            btnAuxAccountingSet.Visible = false;
        }
        // Tabs, grids and the client script are built only on the first request; postbacks skip
        // this block.
        if (!Page.IsPostBack)
        {
            // Must run before SetControls, because InitTableComboxColumnItem fills the SumOrder
            // and SumType combos from these static lookups.
            InitCollection();
            // 主要功能
            SetControls(voucherInfo);
            // 单据DockStyle LineDisplay设置
            SetGLDocOptionSetting();
            // The script from getScript declares GridNames and prepareGridData; the "prepare" key
            // keeps the block from being registered twice.
            string setJS = "<script type='text/javascript'>";
            setJS += getScript();
            setJS += "</script>";

            if (!Page.ClientScript.IsClientScriptBlockRegistered("prepare"))
            {
                this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "prepare", setJS);
            }

            // 单据抬头设置
            object titleInfo = voucherInfo.GetDynamicFieldValue("TitleInfo");
            // The title checkbox is offered only when the voucher has TitleInfo. It starts checked
            // when VoucherTitle is also set, which SaveVoucherOptionSetting writes by copying
            // TitleInfo.
            if (titleInfo != null)
            {
                isVoucherTitleDiv.Visible = true;
                ckVoucherTitle.Checked = false;
                object voucherTitle = voucherInfo.GetDynamicFieldValue("VoucherTitle");
                if (voucherTitle != null)
                {
                    ckVoucherTitle.Checked = true;
                }
            }

            // 显示方案（字体大小、行高）
            object font = voucherInfo.GetDynamicFieldValue("Font");
            object rowHeigh = voucherInfo.GetDynamicFieldValue("RowHeigh");
            // Font and RowHeigh are semicolon lists that must each hold at least three parts, read
            // as small, medium and large. With Font "12;14;16", the small item's value starts
            // "font-size:12px;" and is followed by the first RowHeigh part.
            if (font != null && rowHeigh != null)
            {
                displaySolution.Visible = true;
                string[] fontSizes = font.ToString().Split(';');
                string[] rowHeights = rowHeigh.ToString().Split(';');
                dpDisplaySolution.Items.Add(new ListItem("小", "font-size:" + fontSizes[0] + "px;" + rowHeights[0]));
                dpDisplaySolution.Items.Add(new ListItem("中", "font-size:" + fontSizes[1] + "px;" + rowHeights[1]));
                dpDisplaySolution.Items.Add(new ListItem("大", "font-size:" + fontSizes[2] + "px;" + rowHeights[2]));
                // The current size is read from the first table's HeaderFont, so the voucher needs
                // at least one table at this point.
                object headerFont = voucherInfo.Tables[0].GetDynamicFieldValue("HeaderFont");
                if (headerFont != null)
                {
                    // A HeaderFont of "font-size:14px" splits on ':' to "14px" and then on 'p' to
                    // "14"; with Font "12;14;16" it matches fontSizes[1] and selects the medium
                    // item. No match leaves the default selection.
                    string currentSize = headerFont.ToString().Split(':')[1].Split('p')[0];
                    for (int i = 0; i < fontSizes.Length; i++)
                    {
                        if (fontSizes[i] == currentSize)
                        {
                            dpDisplaySolution.SelectedIndex = i;
                            // Returning here ends Page_Load, which has no further steps after this
                            // loop.
                            return;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 初始化SmartTable
    /// </summary>
    /// <param name="grid"></param>
    private void InitTable(MelverelGrid grid, bool isSumDetail)
    {
        // Builds the settings grid column by column, with names that follow dtSchema. isSumDetail
        // decides whether the row-value and Visible checkboxes or the summary columns are shown;
        // most other columns are hidden.
        TextBoxColumn dcID = new TextBoxColumn("ID", "id");
        dcID.Visible = false;
        dcID.DataType = typeof(int).FullName;
        grid.Columns.Add(dcID);

        TextBoxColumn parentColumn = new TextBoxColumn("Parent", "Parent");
        parentColumn.Visible = false;
        grid.Columns.Add(parentColumn);

        TextBoxColumn dcCtlIndex = new TextBoxColumn("CtlIndex", ResourceHelper.GetResourceValue("Voucher", "Voucher8001"));
        dcCtlIndex.Visible = false;
        dcCtlIndex.Width = 60;
        grid.Columns.Add(dcCtlIndex);

        TextBoxColumn dcCtlGroupIndex = new TextBoxColumn("CtlIndex", ResourceHelper.GetResourceValue("Voucher", "Voucher8001"));
        dcCtlGroupIndex.Visible = false;
        dcCtlGroupIndex.Width = 60;
        grid.Columns.Add(dcCtlGroupIndex);

        TextBoxColumn dcName = new TextBoxColumn("Name", ResourceHelper.GetResourceValue("Voucher", "Voucher8021"));
        dcName.ReadOnly = true;
        dcName.Visible = false;
        grid.Columns.Add(dcName);

        TextBoxColumn ddFieldType = new TextBoxColumn("FieldType", "FieldType");
        ddFieldType.ReadOnly = true;
        ddFieldType.Visible = false;
        grid.Columns.Add(ddFieldType);

        TextBoxColumn dcOriginalTitle = new TextBoxColumn("OriginalTitle", ResourceHelper.GetResourceValue("Voucher", "Voucher8002"));
        dcOriginalTitle.DataType = typeof(string).ToString();
        dcOriginalTitle.MaxLength = 50;
        dcOriginalTitle.ReadOnly = true;
        dcOriginalTitle.Width = 150;
        grid.Columns.Add(dcOriginalTitle);

        TextBoxColumn dcTitle = new TextBoxColumn("Title", ResourceHelper.GetResourceValue("Voucher", "Voucher8022"));
        dcTitle.DataType = typeof(string).ToString();
        dcTitle.MaxLength = 50;
        dcTitle.AllowNull = false;
        dcTitle.Width = 150;
        // Titles cannot be edited for style 1 and base-document vouchers.
        if (voucherInfo.VoucherStyle == 1 || voucherInfo.VoucherStyle == (int)EnumVoucherStyle.Basedoc)
        {
            dcTitle.ReadOnly = true;
        }
        else
        {
            dcTitle.ReadOnly = false;
        }
        grid.Columns.Add(dcTitle);


        CheckBoxColumn dcAllowNull = new CheckBoxColumn();
        dcAllowNull.Title = ResourceHelper.GetResourceValue("Voucher", "Voucher8003");
        dcAllowNull.Name = "AllowNull";
        dcAllowNull.Width = 80;
        dcAllowNull.Visible = false;
        grid.Columns.Add(dcAllowNull);

        CheckBoxColumn dcoAllowNull = new CheckBoxColumn();
        dcoAllowNull.Title = ResourceHelper.GetResourceValue("Voucher", "Voucher8004");
        dcoAllowNull.Name = "oAllowNull";
        dcoAllowNull.Width = 60;
        dcoAllowNull.Visible = false;
        grid.Columns.Add(dcoAllowNull);

        CheckBoxColumn RecordValue = new CheckBoxColumn();
        RecordValue.Title = ResourceHelper.GetResourceValue("Voucher", "Voucher8187");
        RecordValue.Name = "RecordValue";
        RecordValue.Width = 78;
        RecordValue.Visible = !isSumDetail;
        grid.Columns.Add(RecordValue);

        CheckBoxColumn AllowRecordValue = new CheckBoxColumn();
        AllowRecordValue.Title = ResourceHelper.GetResourceValue("Voucher", "Voucher8187");
        AllowRecordValue.Name = "AllowRecordValue";
        AllowRecordValue.Width = 60;
        AllowRecordValue.Visible = false;
        grid.Columns.Add(AllowRecordValue);

        CheckBoxColumn dcEditReadOnly = new CheckBoxColumn();
        dcEditReadOnly.Title = ResourceHelper.GetResourceValue("Voucher", "Voucher8044");
        dcEditReadOnly.Name = "EditReadOnly";
        dcEditReadOnly.Width = 80;
        dcEditReadOnly.Visible = false;
        grid.Columns.Add(dcEditReadOnly);

        CheckBoxColumn dcoEditReadOnly = new CheckBoxColumn();
        dcoEditReadOnly.Visible = false;
        dcoEditReadOnly.Title = ResourceHelper.GetResourceValue("Voucher", "Voucher8045");
        dcoEditReadOnly.Name = "oEditReadOnly";
        dcoEditReadOnly.Width = 60;
        grid.Columns.Add(dcoEditReadOnly);

        CheckBoxColumn dcVisible = new CheckBoxColumn();
        dcVisible.Title = ResourceHelper.GetResourceValue("Voucher", "Voucher8005");
        dcVisible.Name = "Visible";
        dcVisible.Width = 80;
        dcVisible.Visible = !isSumDetail;
        grid.Columns.Add(dcVisible);

        CheckBoxColumn dcoVisible = new CheckBoxColumn();
        dcoVisible.Title = ResourceHelper.GetResourceValue("Voucher", "Voucher8006");
        dcoVisible.Name = "oVisible";
        dcoVisible.Width = 60;
        dcoVisible.Visible = false;
        grid.Columns.Add(dcoVisible);

        TextBoxColumn dcDefaultValue = new TextBoxColumn("DefaultValue", ResourceHelper.GetResourceValue("Voucher", "Voucher8116"));
        dcDefaultValue.DataType = typeof(string).ToString();
        dcDefaultValue.MaxLength = 50;
        dcDefaultValue.Visible = false;
        grid.Columns.Add(dcDefaultValue);

        TextBoxColumn tbWidth = new TextBoxColumn("Width", ResourceHelper.GetResourceValue("Voucher", "Voucher8127"));
        tbWidth.AllowNull = false;
        tbWidth.DataType = typeof(int).ToString();
        tbWidth.Width = Unit.Pixel(60);
        // A width entry must be an integer from 1 to 880.
        tbWidth.MinValue = "1";
        tbWidth.MaxValue = "880";
        tbWidth.Visible = false;
        grid.Columns.Add(tbWidth);

        ComboColumn tbLayoutWidth = new ComboColumn("cWidth", ResourceHelper.GetResourceValue("Voucher", "Voucher8128"));
        tbLayoutWidth.ReadOnly = false;
        tbLayoutWidth.Visible = false;
        tbLayoutWidth.DataType = typeof(string).ToString();
        tbLayoutWidth.Width = Unit.Pixel(60);
        tbLayoutWidth.Name = "cWidth";
        tbLayoutWidth.IDColumn = "Width";
        // Width choices grow with ColCount: one column offers only 220, and each further column,
        // up to four, adds the next of 445, 670 and 895. With ColCount 3 the list is 220, 445,
        // 670.
        tbLayoutWidth.Items.Add(new ListItem(ResourceHelper.GetResourceValue("Voucher", "Voucher8121"), "220"));
        if (voucherInfo.ColCount > 1)
        {
            tbLayoutWidth.Items.Add(new ListItem(ResourceHelper.GetResourceValue("Voucher", "Voucher8122"), "445"));
        }
        if (voucherInfo.ColCount > 2)
        {
            tbLayoutWidth.Items.Add(new ListItem(ResourceHelper.GetResourceValue("Voucher", "Voucher8123"), "670"));
        }
        if (voucherInfo.ColCount > 3)
        {
            tbLayoutWidth.Items.Add(new ListItem(ResourceHelper.GetResourceValue("Voucher", "Voucher8124"), "895"));
        }
        grid.Columns.Add(tbLayoutWidth);

        CheckBoxColumn dcEnable = new CheckBoxColumn();
        dcEnable.Title = ResourceHelper.GetResourceValue("Voucher", "Voucher8129");
        dcEnable.Visible = false;
        dcEnable.Name = "Enable";
        dcEnable.Width = 60;
        grid.Columns.Add(dcEnable);

        CheckBoxColumn dcAllowUserDef = new CheckBoxColumn();
        dcAllowUserDef.Title = ResourceHelper.GetResourceValue("Voucher", "Voucher8046");
        dcAllowUserDef.Name = "AllowUserDef";
        dcAllowUserDef.Width = 60;
        dcAllowUserDef.Visible = false;
        grid.Columns.Add(dcAllowUserDef);

        CheckBoxColumn isSumColumn = new CheckBoxColumn();
        isSumColumn.ColumnType = "CheckBox";
        isSumColumn.Title = ResourceHelper.GetResourceValue("Voucher", "Voucher8146");
        isSumColumn.Name = "IsSumColumn";
        isSumColumn.Width = 80;
        isSumColumn.Visible = isSumDetail;
        grid.Columns.Add(isSumColumn);

        ComboColumn sumOrder = new ComboColumn();
        sumOrder.Title = ResourceHelper.GetResourceValue("Voucher", "Voucher8147");
        sumOrder.Name = "SumOrder";
        sumOrder.Width = 80;
        sumOrder.ReadOnly = true;
        sumOrder.Visible = isSumDetail;
        // Combo items come straight from the static lookups, so the list is empty unless
        // InitCollection has run.
        foreach (SSumItem chareSumItem in collSumOrder)
        {
            sumOrder.Items.Add(new ListItem(chareSumItem.Text, chareSumItem.Value));
        }
        grid.Columns.Add(sumOrder);

        ComboColumn sumType = new ComboColumn();
        sumType.Title = ResourceHelper.GetResourceValue("Voucher", "Voucher8148");
        sumType.Name = "SumType";
        sumType.Width = 80;
        sumType.Visible = isSumDetail;
        foreach (SSumItem chareSumItem in collSumType)
        {
            sumType.Items.Add(new ListItem(chareSumItem.Text, chareSumItem.Value));
        }
        grid.Columns.Add(sumType);

        TextBoxColumn dcTop = new TextBoxColumn("Top", "Top");
        dcTop.Visible = false;
        dcTop.ReadOnly = true;
        grid.Columns.Add(dcTop);

        TextBoxColumn dcLeft = new TextBoxColumn("Left", "Left");
        dcLeft.Visible = false;
        dcLeft.ReadOnly = true;
        grid.Columns.Add(dcLeft);

        TextBoxColumn dctabIndex = new TextBoxColumn("TabIndex", "TabIndex");
        dctabIndex.Visible = false;
        dctabIndex.ReadOnly = true;
        grid.Columns.Add(dctabIndex);

        TextBoxColumn dcIsDetailVisible = new TextBoxColumn("EditState", "EditState");
        dcIsDetailVisible.Visible = false;
        dcIsDetailVisible.ReadOnly = true;
        grid.Columns.Add(dcIsDetailVisible);

        // Rows can be edited but not added or removed; the three client handlers name JavaScript
        // functions the page must define.
        grid.ReadOnly = false;
        grid.AllowAdd = false;
        grid.AllowDelete = false;
        grid.Height = 310;
        grid.Width = 570;
        grid.ColumnSizeable = true;
        grid.RowHeaderVisible = true;
        grid.SkinID = "Ufida";
        grid.OnRowClicked = "myOnRowClicked";
        grid.OnValueChange = "myOnValueChange";
        grid.OnRowDataCheck = "GridRowDataCheck";
    }

    public DataTable newDataTable()
    {
        // Column order is part of the contract. The metadata readers add rows with positional
        // values in exactly this order, 27 in all, so a new column must be added at the same
        // position in every Rows.Add call.
        DataTable dt = new DataTable();

        DataColumn dcID = new DataColumn("ID", typeof(int));
        dt.Columns.Add(dcID);

        DataColumn dcCtlIndex = new DataColumn("CtlIndex", typeof(int));
        dt.Columns.Add(dcCtlIndex);

        DataColumn dcCtlGroupIndex = new DataColumn("CtlGroupIndex", typeof(int));
        dt.Columns.Add(dcCtlGroupIndex);

        DataColumn dcName = new DataColumn("Name", typeof(string));
        dt.Columns.Add(dcName);

        DataColumn dcOriginalTitle = new DataColumn("OriginalTitle", typeof(string));
        dt.Columns.Add(dcOriginalTitle);

        DataColumn dcTitle = new DataColumn("Title", typeof(string));
        dt.Columns.Add(dcTitle);

        // AllowNull holds whether the field is required: the readers store !AllowNone or
        // !AllowNull, and the savers invert it again.
        DataColumn dcAllowNull = new DataColumn("AllowNull", typeof(bool));
        dt.Columns.Add(dcAllowNull);

        // Columns starting with o hold whether the user may change the matching property, taken
        // from getAllowDefineProp; SetGridDataSource enables or disables the editable cell from
        // them.
        DataColumn dcoAllowNull = new DataColumn("oAllowNull", typeof(bool));
        dt.Columns.Add(dcoAllowNull);

        // EditReadOnly holds whether the field is editable, the inverse of the stored read-only
        // flags.
        DataColumn dcEditReadOnly = new DataColumn("EditReadOnly", typeof(bool));
        dt.Columns.Add(dcEditReadOnly);

        DataColumn dcoEditReadOnly = new DataColumn("oEditReadOnly", typeof(bool));
        dt.Columns.Add(dcoEditReadOnly);

        DataColumn dcVisible = new DataColumn("Visible", typeof(bool));
        dt.Columns.Add(dcVisible);

        DataColumn dcoVisible = new DataColumn("oVisible", typeof(bool));
        dt.Columns.Add(dcoVisible);

        DataColumn dcAllowUserDef = new DataColumn("AllowUserDef", typeof(bool));
        dt.Columns.Add(dcAllowUserDef);

        DataColumn dcIsSumColumn = new DataColumn("IsSumColumn", typeof(bool));
        DataColumn dcSumOrder = new DataColumn("SumOrder", typeof(string));
        DataColumn dcSumType = new DataColumn("SumType", typeof(string));
        DataColumn dcFieldType = new DataColumn("FieldType", typeof(string));
        dt.Columns.Add(dcIsSumColumn);
        dt.Columns.Add(dcSumOrder);
        dt.Columns.Add(dcSumType);
        dt.Columns.Add(dcFieldType);

        DataColumn dcTop = new DataColumn("Top", typeof(int));
        DataColumn dcLeft = new DataColumn("Left", typeof(int));
        DataColumn dctabIndex = new DataColumn("TabIndex", typeof(int));
        // Receives GetDetailVisibleForSum's 0 or 1: whether the same column is visible in the
        // summary table's source table.
        DataColumn dcIsDetailVisible = new DataColumn("IsDetailVisible", typeof(int));
        DataColumn dcStatus = new DataColumn("Status", typeof(int));
        dt.Columns.Add(dcTop);
        dt.Columns.Add(dcLeft);
        dt.Columns.Add(dctabIndex);
        dt.Columns.Add(dcIsDetailVisible);
        dt.Columns.Add(dcStatus);

        DataColumn colRecordValue = new DataColumn("RecordValue", typeof(bool));
        dt.Columns.Add(colRecordValue);

        DataColumn colAllowRecordValue = new DataColumn("AllowRecordValue", typeof(bool));
        dt.Columns.Add(colAllowRecordValue);

        //在表格里用于标示父列名
        DataColumn ColParentColumn = new DataColumn("ParentColumn", typeof(string));
        dt.Columns.Add(ColParentColumn);

        //标志是否有子节点
        DataColumn ColHasChild = new DataColumn("HasChild", typeof(bool));
        dt.Columns.Add(ColHasChild);

        // 树表达级数
        DataColumn ColLevelColumn = new DataColumn("LevelColumn", typeof(int));
        dt.Columns.Add(ColLevelColumn);

        return dt;
    }

    /// <summary>
    /// 根据单据信息生成Grid
    /// </summary>
    /// <param name="vinfo"></param>
    private void GridsDateBind(VoucherInfo vinfo)
    {
        // Grids are ordered with tab grids first, then plain tables, popup tables, child and popup
        // child tables, and the foot tab last; childGrids and popChildGrids hold the middle groups
        // until the loops end.
        IList<MelverelGrid> childGrids = new List<MelverelGrid>();
        IList<MelverelGrid> popChildGrids = new List<MelverelGrid>();

        Grids.Clear();
        bool boolPlhMove = true;
        foreach (TabInfo tbi in vinfo.Tabs)
        {
            if (tbi.Visible)
            {
                // A single visible tab that does not auto-redeploy is enough to hide plhMove.
                if (!tbi.AutoReDeploy)
                {
                    boolPlhMove = false;
                }
                // Tabs whose title equals one resource text or contains another get no grid.
                if (tbi.Visible && tbi.Title != ResourceHelper.GetResourceValue("Voucher", "Voucher8007") && !tbi.Title.Contains(ResourceHelper.GetResourceValue("Voucher", "Voucher8008")))
                {
                    MelverelGrid grid = new MelverelGrid();
                    grid.ID = tbi.Name;
                    grid.ParentFieldName = tbi.Title;
                    InitTableByTableInfo(grid, false, true);
                    // InitTableByTableInfo hides AllowNull through the template, so base-document
                    // vouchers switch it back on for the grid.
                    if (voucherInfo.VoucherStyle == (int)EnumVoucherStyle.Basedoc)
                    {
                        grid.ColumnFromName("AllowNull").Visible = true;
                    }
                    // Type and TabPageName are read back by getVoucherInfo to match grid rows to
                    // label controls.
                    grid.Attributes.Add("Type", "TabInfo");
                    grid.Attributes.Add("DtoName", vinfo.DtoName);
                    grid.Attributes.Add("TabPageName", tbi.Name);
                    // A foot tab is held aside and added last; if several are visible, only the
                    // last one is kept.
                    if (tbi.FootTab)
                    {
                        footMelverelGrid = grid;
                    }
                    else
                    {
                        Grids.Add(grid);
                    }
                }
            }
        }
        plhMove.Visible = boolPlhMove;

        foreach (TableInfo tbi in vinfo.Tables)
        {
            if (!(tbi.ID.ToString().Equals("316", StringComparison.OrdinalIgnoreCase)))
            {
                // Summary tables get a grid even when hidden, and any such table shows the summary
                // hint.
                if (tbi.IsSumDetail || tbi.Visible)
                {
                    if (tbi.IsSumDetail)
                    {
                        sumSelectTip.Visible = true;
                    }
                    MelverelGrid grid = new MelverelGrid();
                    grid.EmptyRowCount = 0;
                    grid.Attributes.Add("IsSumDetail", tbi.IsSumDetail.ToString());
                    grid.Attributes.Add("SumName", tbi.Name);
                    grid.Attributes.Add("SumFrom", tbi.SumFrom);
                    grid.ID = tbi.Name;
                    grid.ParentFieldName = tbi.Title;
                    grid.Attributes.Add("Type", "TableInfo");
                    grid.Attributes.Add("DtoName", tbi.DtoName);
                    grid.Attributes.Add("TableID", tbi.ID.ToString());
                    grid.Attributes.Add("IsTableColumnGroup", HasColumnGroup(tbi).ToString());
                    // 这两行一定要写在InitTableByTableInfo的前面
                    grid.IndentedColumn = "OriginalTitle";
                    grid.IndentedLevelColumn = "LevelColumn";
                    grid.IndentedStartIndex = 0;
                    InitTableByTableInfo(grid, tbi.IsSumDetail, false);
                    if (voucherInfo.VoucherStyle == (int)EnumVoucherStyle.Basedoc)
                    {
                        grid.ColumnFromName("AllowNull").Visible = true;
                    }
                    // Only the four named table types are added; a grid built for any other type
                    // is dropped.
                    if (tbi.TableType == "Table")
                    {
                        Grids.Add(grid);
                    }
                    else if (tbi.TableType == "PopupTable")
                    {
                        childGrids.Add(grid);
                    }
                    else if (tbi.TableType == "ChildTable" || (tbi.TableType == "PopupChildTable"))
                    {
                        popChildGrids.Add(grid);
                    }
                }
            }
        }

        // 把弹出页面表格加到Grids集中
        foreach (MelverelGrid g in childGrids)
        {
            Grids.Add(g);
        }

        // 把子弹出页面表格加到Grids集中
        foreach (MelverelGrid g in popChildGrids)
        {
            Grids.Add(g);
        }
        // 汇总表脚注
        if (footMelverelGrid != null)
        {
            Grids.Add(footMelverelGrid);
        }
    }

    /// <summary>
    /// 动态创建Grid
    /// </summary>
    /// <param name="vinfo"></param>
    private void SetControls(VoucherInfo vinfo)
    {
        // Nothing is built when no voucher was passed.
        if (vinfo == null)
        {
            return;
        }
        // Cleared so that a rebuild does not keep tabs or views from an earlier call.
        TabStrip1.Tabs.Clear();
        MultiPage1.PageViews.Clear();
        // 首先生成GridNames
        GridsDateBind(vinfo);
        foreach (MelverelGrid grid in Grids)
        {
            // Each grid gets a tab titled by its ParentFieldName and a page view at the same
            // position, so tab i shows Grids[i]. The LoadData hook set on Grids[0] after the loop
            // needs at least one grid.
            Ufida.T.EAP.WebControls.Tab tb = new Ufida.T.EAP.WebControls.Tab(grid.ParentFieldName, grid.ID);
            TabStrip1.Tabs.Add(tb);

            //创建每个tab的多页面
            Ufida.T.EAP.WebControls.PageView view = new Ufida.T.EAP.WebControls.PageView();
            MultiPage1.PageViews.Add(view);

            view.Controls.Add(grid);
        }
        //需要最后加载空白行，不然下拉框内容不显示
        Grids[0].AfterLoadGrid = "LoadData";
    }

    private void SetGridDataSource(string GridID, DataTable dt)
    {
        // Finds the grid with the given ID by looking at the first control of each page view,
        // binds the table and then adjusts rows and cell states; only the first match is handled.
        foreach (Ufida.T.EAP.WebControls.PageView itemView in MultiPage1.PageViews)
        {
            Control ctr = itemView.Controls[0];
            if (ctr is MelverelGrid)
            {
                MelverelGrid grid = (MelverelGrid)ctr;
                if (GridID == grid.ID)
                {
                    grid.DataSource = dt;
                    if (voucherInfo.VoucherStyle == (int)EnumVoucherStyle.Basedoc)
                    {
                        grid.ColumnFromName("AllowNull").Visible = true;
                    }
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // CtlIndex is renumbered 1..n in row order, so a table of four rows gets
                        // 1, 2, 3 and 4 whatever values were stored.
                        dt.Rows[i]["CtlIndex"] = (i + 1).ToString();
                        // Stored summary values are replaced by their display texts, matching what
                        // the combo cells show.
                        dt.Rows[i]["SumOrder"] = collSumOrder.GetTextByValue(dt.Rows[i]["SumOrder"] + string.Empty);
                        dt.Rows[i]["SumType"] = collSumType.GetTextByValue(dt.Rows[i]["SumType"] + string.Empty);

                        // Whether AllowNull, Visible and EditReadOnly can be changed comes from
                        // the o columns. Those columns, Visible and IsSumColumn must hold
                        // booleans, since Convert.ToBoolean throws on DBNull.
                        grid.setEnableCell(i, "AllowNull", Convert.ToBoolean(dt.Rows[i]["oAllowNull"]));
                        grid.setEnableCell(i, "Visible", Convert.ToBoolean(dt.Rows[i]["oVisible"]));
                        grid.setEnableCell(i, "EditReadOnly", Convert.ToBoolean(dt.Rows[i]["oEditReadOnly"]));
                        // Rows whose Name contains freeitem, in any case, never allow editing the
                        // title, the required flag or editability.
                        if (dt.Rows[i]["Name"].ToString().ToLower().IndexOf("freeitem") != -1)
                        {
                            grid.setEnableCell(i, "Title", false);
                            grid.setEnableCell(i, "AllowNull", false);
                            grid.setEnableCell(i, "EditReadOnly", false);
                        }
                        //汇总列显隐确定是否可以对字段进行编辑
                        bool blnIsVisible = Convert.ToBoolean(dt.Rows[i]["Visible"]);
                        // Summary cells depend on visibility. For a visible decimal row that is
                        // not a summary column, SumOrder is off and SumType on; marking it a
                        // summary column turns SumOrder on and SumType off. Non-decimal rows never
                        // get SumType.
                        if (blnIsVisible)
                        {
                            if (dt.Rows[i]["Name"].ToString().ToLower().IndexOf("freeitem") != -1)
                            {
                                grid.setEnableCell(i, "Title", false);
                                grid.setEnableCell(i, "AllowNull", false);
                                grid.setEnableCell(i, "EditReadOnly", false);
                            }
                            if (dt.Rows[i]["FieldType"].ToString().ToLower() != "decimal")
                            {
                                grid.setCellEnable(i, "SumType", false);
                            }
                            bool blnIsChecked = Convert.ToBoolean(dt.Rows[i]["IsSumColumn"]);
                            if (blnIsChecked)
                            {
                                grid.setCellEnable(i, "SumOrder", true);
                                grid.setCellEnable(i, "SumType", false);
                            }
                            else
                            {
                                grid.setCellEnable(i, "SumOrder", false);
                                if (dt.Rows[i]["FieldType"].ToString().ToLower() == "decimal")
                                {
                                    grid.setEnableCell(i, "SumType", true);
                                }
                                else
                                {
                                    grid.setEnableCell(i, "SumType", false);
                                }

                            }
                        }
                        else
                        {
                            // Hidden rows lock all three summary cells.
                            grid.setCellEnable(i, "IsSumColumn", false);
                            grid.setCellEnable(i, "SumOrder", false);
                            grid.setCellEnable(i, "SumType", false);
                        }
                    }
                    // Each bound grid adds its own ColumnSetInit call, using the client ID rather
                    // than the server ID.
                    strLoadJavaScript += "ColumnSetInit('" + grid.ClientID + "');";
                    break;
                }
            }
        }
    }

    /// <summary>
    /// SetGLDocOptionSetting转帐凭证单据的选项设置
    /// </summary>
    private void SetGLDocOptionSetting()
    {
        // Only the GLDoc voucher shows these options. For it, the dock checkbox and label are
        // hidden but still get their values below; every other voucher returns at once.
        if (strVoucherName.CompareTo("GLDoc") == 0)
        {
            isGLDocClassDiv.Visible = true;
            ckDockStyle.Visible = false;
            lbDockStyle.Visible = false;
        }
        else
        {
            isGLDocClassDiv.Visible = false;
            return;
        }

        // Uses the first table that has a ParentTable: ChildGridAncherType 3 checks the box, and
        // any other or missing value clears it.
        foreach (TableInfo tableInfo in voucherInfo.Tables)
        {
            if (!string.IsNullOrEmpty(tableInfo.ParentTable))
            {
                object o = tableInfo.GetDynamicFieldValue("ChildGridAncherType");
                if (o == null)
                {
                    ckDockStyle.Checked = false;
                }
                else
                {
                    ckDockStyle.Checked = (short.Parse(o.ToString()) == 3) ? true : false;
                }
                // The value is the inverse of the check state: checked gives "0" and unchecked
                // gives "1". It is copied to the hidden field with the table name and matches the
                // "0" test in SaveGLDocOptionSetting.
                ckDockStyle.Value = ckDockStyle.Checked ? "0" : "1";
                hfckDockStyle.Value = ckDockStyle.Value;
                hfckDockStyle.Attributes.Add("tabName", tableInfo.Name);
                break;
            }
        }

        foreach (TableInfo tableInfo in voucherInfo.Tables)
        {
            if (string.Compare("Entrys", tableInfo.Name, true) == 0)
            {
                foreach (TableColumnInfo tableColumnInfo in tableInfo.Columns)
                {
                    // Only the first AmountCr or AmountDr column found sets the line checkbox;
                    // break leaves the column loop, not the table loop.
                    if (string.Compare("AmountCr", tableColumnInfo.FieldName, true) == 0 || string.Compare("AmountDr", tableColumnInfo.FieldName, true) == 0)
                    {
                        object o = tableColumnInfo.GetDynamicFieldValue("ShowAmountLine");
                        // Exactly "false" clears the box; otherwise only a case-insensitive "true"
                        // checks it. A missing ShowAmountLine keeps the checkbox's current state
                        // but still sets the values below.
                        if (o != null)
                        {
                            if (o.ToString() == "false")
                            {
                                ckLineDisplay.Checked = false;
                            }
                            else
                            {
                                ckLineDisplay.Checked = (string.Compare("true", o.ToString(), true) == 0) ? true : false;
                            }
                        }

                        ckLineDisplay.Value = ckLineDisplay.Checked ? "0" : "1";
                        hfckLineDisplay.Value = ckLineDisplay.Value;
                        hfckLineDisplay.Attributes.Add("tabName", tableInfo.Name);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// SaveGLDocOptionSetting保存转帐凭证单据的选项设置
    /// </summary>
    [AjaxPro.AjaxMethod]
    public bool SaveGLDocOptionSetting(string voucherName, string extendParas)
    {
        // Reloads the voucher, using the session menu code when one is set. For GLDoc,
        // GLReferenceDoc and GLTempDoc it writes the dock, amount-line and font choices back to
        // tables and columns; every other voucher returns true with nothing written.
        this.strVoucherName = voucherName;
        string fontsizevalue = string.Empty;
        int rowHeight = -1;
        if (TPContext.Current.Session["MenuCode"] != null && TPContext.Current.Session["MenuCode"].ToString() != string.Empty)
        {
            voucherInfo = VoucherHelper.getVoucherInfo(voucherName, TPContext.Current.Session["MenuCode"].ToString());
        }
        else
        {
            voucherInfo = VoucherHelper.getVoucherInfo(voucherName, null);
        }

        if (strVoucherName.CompareTo("GLDoc") != 0 &&
            strVoucherName.CompareTo("GLReferenceDoc") != 0 &&
            strVoucherName.CompareTo("GLTempDoc") != 0)
        {
            return true;
        }

        if (strVoucherName.CompareTo("GLDoc") == 0 ||
            strVoucherName.CompareTo("GLReferenceDoc") == 0 ||
            strVoucherName.CompareTo("GLTempDoc") == 0)
        {
            // extendParas needs at least three comma parts, and the first two keep only the text
            // after their first colon. For "a:0,b:1,font-size:14px;36", DockStyle is "0",
            // LineDisplay "1", fontsizevalue "font-size:14px" and rowHeight 36.
            string[] sGlDocValueArry = extendParas.Split(',');

            DockStyle = sGlDocValueArry[0].Substring(sGlDocValueArry[0].IndexOf(':') + 1);

            LineDisplay = sGlDocValueArry[1].Substring(sGlDocValueArry[1].IndexOf(':') + 1);

            // An empty third part leaves fontsizevalue empty and rowHeight -1, which skips the
            // font update below.
            if ((sGlDocValueArry[2] + string.Empty) != string.Empty)
            {
                fontsizevalue = sGlDocValueArry[2].Split(';')[0];
                rowHeight = Convert.ToInt32(sGlDocValueArry[2].Split(';')[1]);
            }
        }

        foreach (TableInfo tableInfo in voucherInfo.Tables)
        {
            // Child tables get only the anchor type and then continue, so they never receive the
            // font settings.
            if (!string.IsNullOrEmpty(tableInfo.ParentTable))
            {
                if (DockStyle == "0")
                {
                    tableInfo.SetDynamicFieldValue("ChildGridAncherType", "3");
                }
                else
                {
                    tableInfo.SetDynamicFieldValue("ChildGridAncherType", "4");
                }
                tableInfo.SaveDynPropertyToField("DynPropertyString");
                vouDesService.UpdateVoucherTableInfo(tableInfo.ID.ToString(), "DynPropertyString", tableInfo.DynPropertyString);

                continue;
            }

            // Font and row height go only to the Entrys and Entrys_Sum tables, matched without
            // regard to case, and are written into DynPropertyString before the update.
            if (fontsizevalue + string.Empty != string.Empty && rowHeight > -1)
            {
                if (string.Compare("Entrys", tableInfo.Name, true) == 0 ||
                    string.Compare("Entrys_Sum", tableInfo.Name, true) == 0)
                {
                    tableInfo.SetDynamicFieldValue("RowHeightString", rowHeight);
                    tableInfo.SetDynamicFieldValue("DetailFont", fontsizevalue);
                    tableInfo.SetDynamicFieldValue("HeaderFont", fontsizevalue);
                    tableInfo.SetDynamicFieldValue("TotalRowFont", fontsizevalue);
                    tableInfo.SaveDynPropertyToField("DynPropertyString");
                    vouDesService.UpdateVoucherTableInfo(tableInfo.ID.ToString(), "DynPropertyString", tableInfo.DynPropertyString);
                }
            }
        }

        foreach (TableInfo tableInfo in voucherInfo.Tables)
        {
            if (string.Compare("Entrys", tableInfo.Name, true) == 0)
            {
                foreach (TableColumnInfo tableColumnInfo in tableInfo.Columns)
                {
                    if (string.Compare("AmountCr", tableColumnInfo.FieldName, true) == 0 || string.Compare("AmountDr", tableColumnInfo.FieldName, true) == 0)
                    {
                        if (LineDisplay == "0")
                        {
                            tableColumnInfo.SetDynamicFieldValue("ShowAmountLine", "True");
                        }
                        else
                        {
                            tableColumnInfo.SetDynamicFieldValue("ShowAmountLine", "False");
                        }
                        tableColumnInfo.SaveDynPropertyToField("DynPropertyString");
                        // 根据不同的表体行高调整列宽
                        if (rowHeight == 36)
                        { tableColumnInfo.Width = 230; }
                        else if (rowHeight == 48) //大
                        { tableColumnInfo.Width = 297; }
                        else if (rowHeight == 30)//小
                        { tableColumnInfo.Width = 208; }
                        else //中
                        { tableColumnInfo.Width = 230; }
                        // Column width follows the row height: 48 gives 297, 30 gives 208, and 36
                        // or any other value, including -1 when no size was sent, gives 230. Width
                        // and DynPropertyString are stored in two separate updates.
                        vouDesService.UpdateTableColumnInfo(tableColumnInfo.ID.ToString(), "Width", tableColumnInfo.Width);
                        vouDesService.UpdateTableColumnInfo(tableColumnInfo.ID.ToString(), "DynPropertyString", tableColumnInfo.DynPropertyString);

                    }
                }
            }
        }
        // Clears the voucher's cache entry once all updates are done, as the other save methods
        // also do.
        VoucherHelper.ResetVoucher(voucherInfo.Name);

        return true;
    }

    [AjaxPro.AjaxMethod]
    public void SaveVoucherOptionSetting(string voucherName, Dictionary<object, object> dic)
    {
        // Applies the option dictionary: isVoucherTitleDiv turns the voucher title on or off,
        // isVoucherFont sets or removes the fonts, and isRowHeightDiv sets or removes the row
        // height. A missing key leaves that setting untouched.
        this.strVoucherName = voucherName;

        if (TPContext.Current.Session["MenuCode"] != null && TPContext.Current.Session["MenuCode"].ToString() != string.Empty)
        {
            voucherInfo = VoucherHelper.getVoucherInfo(voucherName, TPContext.Current.Session["MenuCode"].ToString());
        }
        else
        {
            voucherInfo = VoucherHelper.getVoucherInfo(voucherName, null);
        }

        // The keys are iterated on a clone, so removing properties does not change the list being
        // enumerated. The removals reach storage only through the SaveDynPropertyToField and
        // update calls below, which run only when the title or font key is sent.
        System.Collections.ArrayList ListArry = (System.Collections.ArrayList)voucherInfo.DynamicPropertyKeys.Clone();
        foreach (string keys in ListArry)
        {
            if (keys.Contains("refselectfields"))
            {
                voucherInfo.RemoveDynamicFieldValue(keys);
            }
        }

        if (dic.ContainsKey("isVoucherTitleDiv"))
        {

            // Only the exact string "True" turns the title on, by copying TitleInfo into
            // VoucherTitle; any other value removes VoucherTitle.
            if (dic["isVoucherTitleDiv"].ToString() == "True")
            {
                Object obj = voucherInfo.GetDynamicFieldValue("TitleInfo");
                voucherInfo.SetDynamicFieldValue("VoucherTitle", obj);
                voucherInfo.SaveDynPropertyToField("DynPropertyString");
            }
            else
            {
                voucherInfo.RemoveDynamicFieldValue("VoucherTitle");
                voucherInfo.SaveDynPropertyToField("DynPropertyString");
            }
        }

        if (dic.ContainsKey("isVoucherFont"))
        {
            // A non-empty font such as "12px" is stored as VoucherHeadFont; an empty value removes
            // it.
            if (!string.IsNullOrEmpty(dic["isVoucherFont"].ToString()))//当dic["isVoucherFont"]='12px'时
            {
                voucherInfo.SetDynamicFieldValue("VoucherHeadFont", dic["isVoucherFont"]);
                voucherInfo.SaveDynPropertyToField("DynPropertyString");
            }
            else
            {
                voucherInfo.RemoveDynamicFieldValue("VoucherHeadFont");
                voucherInfo.SaveDynPropertyToField("DynPropertyString");//不要忘了置空
            }
        }
        // The voucher row is updated only when one of its own settings was sent.
        if (dic.ContainsKey("isVoucherTitleDiv") || dic.ContainsKey("isVoucherFont"))
        {
            //更新VoucherInfo——用于抬头
            vouDesService.UpdateVoucherInfo(voucherInfo.ID.ToString(), "DynPropertyString", voucherInfo.DynPropertyString);
        }
        //TableInfo 用于表头、表体
        foreach (TableInfo tableInfo in voucherInfo.Tables)
        {
            // Every table receives the same font for header, detail and total rows, or loses all
            // three when the value is empty.
            if (dic.ContainsKey("isVoucherFont"))
            {
                if (!string.IsNullOrEmpty(dic["isVoucherFont"].ToString()))//当dic["isVoucherFont"]='12px'时
                {
                    tableInfo.SetDynamicFieldValue("HeaderFont", dic["isVoucherFont"]);
                    tableInfo.SetDynamicFieldValue("DetailFont", dic["isVoucherFont"]);
                    tableInfo.SetDynamicFieldValue("TotalRowFont", dic["isVoucherFont"]);
                    tableInfo.SaveDynPropertyToField("DynPropertyString");
                }
                else
                {
                    tableInfo.RemoveDynamicFieldValue("HeaderFont");
                    tableInfo.RemoveDynamicFieldValue("DetailFont");
                    tableInfo.RemoveDynamicFieldValue("TotalRowFont");
                    tableInfo.SaveDynPropertyToField("DynPropertyString");//不要忘了置空
                }
            }

            // The row height is stored in RowHeightString exactly as sent.
            if (dic.ContainsKey("isRowHeightDiv"))
            {
                if (!string.IsNullOrEmpty(dic["isRowHeightDiv"].ToString()))
                {
                    tableInfo.SetDynamicFieldValue("RowHeightString", dic["isRowHeightDiv"]);
                    tableInfo.SaveDynPropertyToField("DynPropertyString");
                }
                else
                {
                    tableInfo.RemoveDynamicFieldValue("RowHeightString");
                    tableInfo.SaveDynPropertyToField("DynPropertyString");//不要忘了置空
                }
            }
            // A table row is updated only when a font or row height was sent.
            if (dic.ContainsKey("isVoucherFont") || dic.ContainsKey("isRowHeightDiv"))
            {
                vouDesService.UpdateVoucherTableInfo(tableInfo.ID.ToString(), "DynPropertyString", tableInfo.DynPropertyString);
            }
        }
        VoucherHelper.ResetVoucher(voucherInfo.Name);//清空缓存
    }

    /// <summary>
    /// 同步汇总表和对应的明细表 主要解决关联参照问题
    /// 先把所有的明细表先初始化，然后从一个明细表中获取对应的汇总表数据。
    /// 由于是引用，所有汇总表会刷新。
    /// </summary>
    /// <param name="dtList">数据源list</param>
    private void SynDetailTableInfoToSumTable(List<SyncInfoTable> dtList)
    {
        // Sorts the incoming tables into summary, plain detail and other tables, and binds the
        // others at once. Each detail table passes its Visible flags, matched by Name, to its
        // summary table before both are bound. A summary table with no detail source is never
        // bound here.
        List<SyncInfoTable> detailList = new List<SyncInfoTable>();
        List<SyncInfoTable> sumList = new List<SyncInfoTable>();
        foreach (SyncInfoTable info in dtList)
        {
            if (info.isSumDetail)
            {
                sumList.Add(info);
            }
            else if (info.tableType == "Table")
            {
                detailList.Add(info);
            }
            else
            {
                SetGridDataSource(info.name, info.dtInfo);
            }
        }
        foreach (SyncInfoTable detailDt in detailList)
        {

            SyncInfoTable sumDt = GetRelateSumTable(detailDt, sumList);
            if (sumDt != null)
            {
                for (int i = 0; i < sumDt.dtInfo.Rows.Count; i++)
                {
                    DataRow currentRow = sumDt.dtInfo.Rows[i];

                    // Only the first row with the same Name is used, and Visible is copied only
                    // when the string forms differ.
                    DataRow[] findSumRowFromOriRow = detailDt.dtInfo.Select("Name = '" + currentRow["Name"].ToString() + "'");
                    if (findSumRowFromOriRow.Length > 0 && currentRow["Visible"].ToString() != findSumRowFromOriRow[0]["Visible"].ToString())
                    {
                        currentRow["Visible"] = findSumRowFromOriRow[0]["Visible"];
                    }

                }
                // The summary grid is bound before its source grid, and the source grid is bound
                // even when it has no summary table.
                SetGridDataSource(sumDt.name, sumDt.dtInfo);

            }
            SetGridDataSource(detailDt.name, detailDt.dtInfo);
        }
    }

    /// <summary>
    /// 获取明细表关联的汇总表
    /// </summary>
    /// <param name="dtDetail"></param>
    /// <param name="dtSumList"></param>
    /// <returns></returns>
    private SyncInfoTable GetRelateSumTable(SyncInfoTable dtDetail, List<SyncInfoTable> dtSumList)
    {
        // Returns the first summary table whose sumFrom names this detail table, or null.
        foreach (SyncInfoTable sumDt in dtSumList)
        {
            if (sumDt.sumFrom == dtDetail.name)
            {
                return sumDt;
            }
        }
        return null;
    }

    /// <summary>
    /// 将所有汇总表隐藏
    /// </summary>
    /// <param name="vinfo"></param>
    private void HiddeSumTabPage(VoucherInfo vinfo)
    {
        // A summary table stays visible only if at least one of its columns is both a summary
        // column and visible; with no such column, or no columns at all, it is hidden.
        foreach (TableInfo tableInfo in vinfo.Tables)
        {
            if (tableInfo.IsSumDetail)
            {
                bool existSumColumn = false;
                foreach (TableColumnInfo columnInfo in tableInfo.Columns)
                {
                    if (columnInfo.IsSumColumn && columnInfo.Visible)
                    {
                        existSumColumn = true;
                        break;
                    }
                }
                if (existSumColumn)
                {
                    tableInfo.Visible = true;
                }
                else
                {
                    tableInfo.Visible = false;
                }
            }
        }
    }

    private void SetSumTabPageDispalyColumn(VoucherInfo vinfo)
    {
        // In each summary table, every shown, user-definable column becomes visible when it is a
        // summary column or has a SumType, and hidden otherwise; other columns keep their flag.
        // btnSave_Click runs this before HiddeSumTabPage so that table visibility sees the result.
        foreach (TableInfo tableInfo in vinfo.Tables)
        {
            if (tableInfo.IsSumDetail)
            {

                foreach (TableColumnInfo columnInfo in tableInfo.Columns)
                {
                    if (columnInfo.ShowSysField && columnInfo.AllowUserDef)
                    {
                        if (columnInfo.IsSumColumn || !string.IsNullOrEmpty(columnInfo.SumType))
                        {
                            if (!columnInfo.Visible)
                            {
                                columnInfo.Visible = true;
                            }
                        }
                        else
                        {
                            if (columnInfo.Visible)
                            {
                                columnInfo.Visible = false;
                            }

                        }
                    }
                }
            }
        }

    }

    /// <summary>
    /// 读入前台值，获得LabelControlInfo对象
    /// </summary>
    /// <param name="vinfo"></param>
    /// <param name="dr"></param>
    /// <param name="hidCtlIndexs"></param>
    /// <returns></returns>
    public LabelControlInfo getLabelControlInfo(VoucherInfo vinfo, DataRow dr, IList<int> hidCtlIndexs)
    {
        // Finds the label whose ID equals the row's ID, ignoring case, and copies the row's index,
        // name, visibility, title, required flag, position, tab index and RecordValue into it
        // before returning it. Exceptions while comparing one label are skipped; no match returns
        // null and changes nothing.
        LabelControlInfo lcinfo = null;
        foreach (LabelControlInfo foundCtl in vinfo.LabelControls)
        {
            try
            {
                if (dr["ID"].ToString().Equals(foundCtl.ID.ToString(), StringComparison.CurrentCultureIgnoreCase))
                {
                    lcinfo = foundCtl;
                    break;
                }
            }
            catch 
            {}
        }
        if (lcinfo == null)
        {
            return null;
        }

        int newCtlIndex = Convert.ToInt32(dr["CtlIndex"]);
        lcinfo.CtlIndex = newCtlIndex;
        // The index is recorded as taken in hidCtlIndexs, but unlike table columns it is not moved
        // past indexes already taken.
        hidCtlIndexs.Add(lcinfo.CtlIndex);
        lcinfo.Name = dr["Name"].ToString();
        lcinfo.Visible = Convert.ToBoolean(dr["Visible"]);

        // A changed title is queued in lstUpdateTitle with the DTO property path from
        // OverrideDtoProp; the caller sends the queue to AllUpdateTitleAndVisable.
        if (lcinfo.Title != dr["Title"].ToString())
        {// 修改了列名
            UpdateTitleInfo newUpdateTitle = new UpdateTitleInfo();
            newUpdateTitle.VoucherName = vinfo.Name;
            newUpdateTitle.DtoName = vinfo.DtoName;
            newUpdateTitle.Title = dr["Title"].ToString();
            newUpdateTitle.DTOProp = OverrideDtoProp(lcinfo);
            lstUpdateTitle.Add(newUpdateTitle);
        }

        lcinfo.Title = dr["Title"].ToString();
        // The row's AllowNull means required, so AllowNone gets its inverse.
        lcinfo.AllowNone = !Convert.ToBoolean(dr["AllowNull"]);
        lcinfo.Top = Convert.ToInt32(dr["Top"]);
        lcinfo.Left = Convert.ToInt32(dr["Left"]);
        lcinfo.TabIndex = Convert.ToInt32(dr["TabIndex"]);
        lcinfo.RecordValue = Convert.ToBoolean(dr["RecordValue"]);
        return lcinfo;
    }

    private int getCurControlIndex(IList<int> hidCtlIndexs, int newIndex)
    {
        // Returns the first index from newIndex upward that is not in the list, making one
        // recursive call per taken index. With 3 and 4 taken, 3 gives 5 and 6 gives 6.
        if (hidCtlIndexs.Contains(newIndex))
        {
            return getCurControlIndex(hidCtlIndexs, newIndex + 1);
        }
        return newIndex;
    }

    /// <summary>
    /// 获取标签控件对应的DtoProp
    /// </summary>
    /// <param name="lcinfo"></param>
    /// <returns></returns>
    private string OverrideDtoProp(LabelControlInfo lcinfo)
    {
        // Fields containing userdef after the first character use FieldName, prefixed by
        // RefLinkField when Name has an underscore at position 2 or later; all other fields use
        // DtoProp. FieldName "xuserdef1" with Name "ab_c" and RefLinkField "R" gives
        // "R.xuserdef1".
        string result = lcinfo.FieldName;
        if (result.IndexOf("userdef") > 0)
        {
            //单头自定义第一列不需要复合参照类型
            if (lcinfo.Name.IndexOf("_") > 1 && lcinfo.RefLinkField != null && lcinfo.RefLinkField != string.Empty)
            {
                result = lcinfo.RefLinkField + "." + result;
            }
        }
        else
        {
            result = lcinfo.DtoProp;
        }
        return result;
    }

    /// <summary>
    /// 获取表格列对应的DtoProp
    /// </summary>
    /// <param name="tc">表格列</param>
    /// <returns></returns>
    private string OverrideDtoProp(TableColumnInfo tc)
    {
        // Builds the path for a table column. For userdef fields with an underscore at position 2
        // or later, RefLinkField, the table's ParentFieldName and, for a PopupChildTable, its
        // ParentTable are each put in front in that order: "xuserdef1" with "R", "P" and "T" gives
        // "T.P.R.xuserdef1".
        string result = tc.FieldName;
        if (result.IndexOf("userdef") > 0)
        {
            //单头自定义第一列不需要复合参照类型
            if (tc.Name.IndexOf("_") > 1)
            {
                if (tc.RefLinkField != null && tc.RefLinkField != string.Empty)
                {
                    result = tc.RefLinkField + "." + result;
                }

                #region V5.0 视图模式下自定义项改造200804

                if (tc.Table != null)
                {
                    if (tc.Table.ParentFieldName != string.Empty)
                    {
                        result = tc.Table.ParentFieldName + "." + result;
                    }
                    if (tc.Table.TableType == "PopupChildTable")
                    {
                        result = tc.Table.ParentTable + "." + result;
                    }
                }
                #endregion
            }
            else
            {
                #region V5.0 视图模式下自定义项改造200804
                if (tc.Table != null)
                {
                    if (tc.Table.ParentFieldName != string.Empty)
                    {
                        result = tc.Table.ParentFieldName + "." + result;
                    }
                    if (tc.Table.TableType == "PopupChildTable")
                    {
                        result = tc.Table.ParentTable + "." + result;
                    }
                }
                #endregion
                // Without such an underscore there is no RefLinkField prefix, and the result is
                // FieldName, a comma and the prefixed path: "xuserdef1" under ParentFieldName "P"
                // gives "xuserdef1,P.xuserdef1".
                result = tc.FieldName + "," + result;
            }
        }
        else
        {
            result = tc.DtoProp;
        }
        return result;

    }

    /// <summary>
    /// VoucherInfo从前台页面获取
    /// </summary>
    /// <returns></returns>
    public VoucherInfo getVoucherInfo(VoucherInfo vinfo)
    {
        // Copies every bound grid's rows back into vinfo: tab grids go through getLabelControlInfo
        // and table grids go into the matching TableColumnInfo. Grids without a DataTable are
        // skipped; vinfo is changed in place and returned.
        foreach (Ufida.T.EAP.WebControls.PageView itemView in MultiPage1.PageViews)
        {
            Control ctr = itemView.Controls[0];
            if (ctr is MelverelGrid)
            {
                MelverelGrid grid = (MelverelGrid)ctr;
                DataTable dt = (DataTable)grid.DataSource;
                if (dt == null)
                {
                    continue;
                }
                if (grid.Attributes["Type"] == "TabInfo")
                {
                    IList<int> hidCtlIndexs = new List<int>();
                    foreach (LabelControlInfo foundCtl in vinfo.LabelControls)
                    {
                        if (foundCtl.TabPageName != grid.Attributes["TabPageName"])
                        {
                            continue;
                        }

                        if (!foundCtl.ShowSysField)
                        {
                            hidCtlIndexs.Add(foundCtl.CtlIndex);
                        }
                        if (!foundCtl.AllowUserDef)
                        {
                            hidCtlIndexs.Add(foundCtl.CtlIndex);
                        }
                    }
                    foreach (DataRow dr in dt.Rows)
                    {
                        getLabelControlInfo(vinfo, dr, hidCtlIndexs);
                    }
                }
                else
                {
                    TableInfo tableInfo = null;
                    foreach (TableInfo ti in vinfo.Tables)
                    {
                        if (ti.Name == grid.ID)
                        {
                            tableInfo = ti;
                            break;
                        }
                    }
                    if (tableInfo != null)
                    {

                        // Indexes of columns the user cannot see or define are collected first, so
                        // edited columns are moved past them; a column that is both is listed
                        // twice, which Contains ignores.
                        IList<int> hidCtlIndexs = new List<int>();
                        foreach (TableColumnInfo tci in tableInfo.Columns)
                        {
                            if (!tci.ShowSysField)
                            {
                                hidCtlIndexs.Add(tci.ColIndex);
                            }
                            if (!tci.AllowUserDef)
                            {
                                hidCtlIndexs.Add(tci.ColIndex);
                            }
                        }
                        foreach (DataRow dr in dt.Rows)
                        {
                            TableColumnInfo foundCtl = null;
                            foreach (TableColumnInfo tci in tableInfo.Columns)
                            {
                                if (dr["ID"].ToString().Equals(tci.ID.ToString(), StringComparison.CurrentCultureIgnoreCase))
                                {
                                    foundCtl = tci;
                                    break;
                                }
                            }
                            if (foundCtl != null)
                            {
                                int newCtlIndex = Convert.ToInt32(dr["CtlIndex"]);
                                // With column 2 hidden, a row sent with CtlIndex 2 lands on 3 when
                                // 3 is free, and that index is then marked taken so later rows
                                // skip it too.
                                foundCtl.ColIndex = getCurControlIndex(hidCtlIndexs, newCtlIndex);
                                hidCtlIndexs.Add(foundCtl.ColIndex);
                                foundCtl.Name = dr["Name"].ToString();
                                foundCtl.Visible = Convert.ToBoolean(dr["Visible"]);
                                // A DBNull AllowNull leaves the column not nullable; otherwise the
                                // required flag is inverted.
                                if (dr["AllowNull"] == DBNull.Value)
                                {
                                    foundCtl.AllowNull = false;
                                }
                                else
                                {
                                    foundCtl.AllowNull = !Convert.ToBoolean(dr["AllowNull"]);
                                }
                                // Title changes in summary tables are applied but not queued for
                                // AllUpdateTitleAndVisable.
                                if (foundCtl.Title != dr["Title"].ToString() && !tableInfo.IsSumDetail)
                                {// 修改了列名
                                    UpdateTitleInfo newUpdateTitle = new UpdateTitleInfo();
                                    newUpdateTitle.VoucherName = vinfo.Name;
                                    newUpdateTitle.DtoName = vinfo.DtoName;
                                    newUpdateTitle.Title = dr["Title"].ToString();
                                    newUpdateTitle.DTOProp = OverrideDtoProp(foundCtl);
                                    lstUpdateTitle.Add(newUpdateTitle);
                                }
                                foundCtl.Title = dr["Title"].ToString();

                                foundCtl.IsSumColumn = Convert.ToBoolean(dr["IsSumColumn"]);
                                // Display texts go back through the lookups' indexers to stored
                                // values.
                                foundCtl.SumOrder = collSumOrder[dr["SumOrder"] + string.Empty];
                                foundCtl.SumType = collSumType[dr["SumType"] + string.Empty];
                            }
                        }
                    }
                }
            }
        }

        return vinfo;
    }

    private string getScript()
    {
        // Builds the client script: GridNames lists the grids' client IDs joined by commas,
        // prepareGridData calls prepareData on each grid's "<ID>_div" element, and strVoucherTitle
        // holds the encoded title. Grids with client IDs A and B give "GridNames='A,B';".
        string setScript = "GridNames=";
        if (Grids != null)
        {
            if (Grids.Count > 0)
            {
                setScript += "'";

                foreach (MelverelGrid grid in Grids)
                {
                    setScript += grid.ClientID + ",";
                }
                // Drops the comma after the last ID.
                setScript = setScript.Remove(setScript.Length - 1);
                setScript += "';";
            }
            else
            {
                setScript += "'';";
            }
        }
        else
        {
            setScript += "'';";
        }

        setScript += " function prepareGridData(){ ";
        foreach (MelverelGrid tg in Grids)
        {
            if ((tg.ID + string.Empty) != string.Empty)
            {
                // The function uses the server ID for both the variable name and the element ID,
                // unlike GridNames; grids with an empty ID are skipped.
                setScript += "var " + tg.ID + " =document.getElementById('" + tg.ID + "_div');";
                setScript += tg.ID + ".prepareData(); ";
            }
        }

        setScript += "}";
        setScript += " var strVoucherTitle ='" + HttpUtility.JavaScriptStringEncode(strVoucherTitle) + "'";

        return setScript;
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        #region 检查会话是否过期
        // Same login check as Page_Load; a failure stops the save before anything is read or
        // written.
        try
        {
            UserInfo userInfo = TPContext.Current.User as UserInfo;
            if (!userInfo.IsLogin)
            {
                throw new SessionException();
            }

        }
        catch (Exception exp)
        {
            Ufida.T.UIP.Base.ExceptionHandler.ExceptionHandlerFactory.GetExceptionHandler(exp).Handle(this);
            return;
        }
        #endregion 检查会话是否过期

        // Page_Load runs before this click handler, so voucherInfo has already been loaded; the
        // grid rows are now copied into it.
        voucherInfo = getVoucherInfo(voucherInfo);

        //  如果需要显示汇总列，汇总表才可见
        SetSumTabPageDispalyColumn(voucherInfo);
        // Column visibility in summary tables is settled first, and each summary table's own
        // visibility is then derived from it.
        HiddeSumTabPage(voucherInfo);
        // Integer division: a Width of 700 gives ColCount 3, and AutoLayer then recomputes Width
        // from that count.
        voucherInfo.ColCount = voucherInfo.Width / 220;
        #region 自动布局，横向排序，字段过大的显示宽度为2或3列
        try
        {
            // Layout failures go to the exception handler and stop the save before any title
            // update.
            AutoLayer(voucherInfo);
        }
        catch (Exception exp)
        {
            Ufida.T.UIP.Base.ExceptionHandler.ExceptionHandlerFactory.GetExceptionHandler(exp).Handle(this);
            return;
        }
        #endregion

        #region 更新列名
        if (lstUpdateTitle != null && lstUpdateTitle.Count > 0)
        {
            foreach (UpdateTitleInfo uInfo in lstUpdateTitle)
            {
                // Each queued title change is sent in its own call.
                vouDesService.AllUpdateTitleAndVisable(uInfo.DTOProp, uInfo.DtoName, uInfo.VoucherName, uInfo.Title);
            }
        }
        #endregion 更新列名

        VoucherHelper.ResetVoucher(voucherInfo.Name);

        // The script is emitted with its own script tags and closes the window after the save.
        this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), null, "window.close();", true);
    }

    protected void btnRefresh_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// 根据Session确定样式文件的引用位置
    /// </summary>
    public string SetRootBySession
    {
        get
        {
            // Skin name stored in session, or an empty string when none is set.
            if (TPContext.Current.Session["Skin"] != null)
            {
                return TPContext.Current.Session["Skin"].ToString();
            }
            else
            {
                return "";
            }
        }
    }

    #region TabPage排布控件

    [AjaxPro.AjaxMethod]
    public DataTable GetVoucherMetaData(string voucherName, string tabName, string tabType)
    {
        // TabInfo reads the labels of a tab and TableInfo reads the columns of a table; any other
        // type leaves dt null, and null is returned.
        DataTable dt = null;
        if (tabType == "TabInfo")
        {
            dt = GetVoucherTabMetaData(voucherName, tabName);
        }
        else if (tabType == "TableInfo")
        {
            dt = GetVoucherTableMetaData(voucherName, tabName);
        }
        dt = PreDealDataTable(dt);
        return dt;
    }

    /// <summary>
    /// 获取Grid的表数据list
    /// </summary>
    /// <param name="voucherName"></param>
    /// <param name="tabNameList"></param>
    /// <param name="tabTypeList"></param>
    /// <returns></returns>
    [AjaxPro.AjaxMethod]
    public List<DataTable> GetVoucherMetaDataList(string voucherName, string tabNameList, string tabTypeList)
    {
        List<DataTable> list = new List<DataTable>();
        // Names and types are parallel comma lists, and an empty name is skipped but keeps its
        // position: "Head,,Body" with "TabInfo,,TableInfo" reads Head and Body with their own
        // types. The type list needs an entry for every non-empty name.
        string[] tabNames = tabNameList.Split(',');
        string[] tabTypes = tabTypeList.Split(',');
        for (int i = 0; i < tabNames.Length; i++)
        {
            if (!string.IsNullOrEmpty(tabNames[i]))
            {
                DataTable dt = GetVoucherMetaData(voucherName, tabNames[i], tabTypes[i]);
                list.Add(dt);
            }
        }
        return list;

    }

    /// <summary>
    /// 服务端对排序和文本进行转换处理
    /// </summary>
    /// <param name="dt"></param>
    /// <returns></returns>
    private DataTable PreDealDataTable(DataTable dt)
    {
        if (dt != null)
        {
            // Sorting only sets the DefaultView order; the Rows collection keeps its order. The
            // summary columns are then turned into display texts.
            dt.DefaultView.Sort = "CtlIndex";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["SumOrder"] = collSumOrder.GetTextByValue(dt.Rows[i]["SumOrder"] + string.Empty);
                dt.Rows[i]["SumType"] = collSumType.GetTextByValue(dt.Rows[i]["SumType"] + string.Empty);
            }
        }
        return dt;
    }

    /// <summary>
    /// 获取抬头信息，包含自定义项
    /// </summary>
    /// <param name="voucherName"></param>
    /// <param name="tabName"></param>
    /// <returns></returns>
    private DataTable GetVoucherTabMetaData(string voucherName, string tabName)
    {
        // Reloads the voucher into the field, using the session menu code when one is set.
        if (TPContext.Current.Session["MenuCode"] != null && TPContext.Current.Session["MenuCode"].ToString() != string.Empty)
        {
            voucherInfo = VoucherHelper.getVoucherInfo(voucherName, TPContext.Current.Session["MenuCode"].ToString());
        }
        else
        {
            voucherInfo = VoucherHelper.getVoucherInfo(voucherName, null);
        }

        // Clone copies only the columns of the schema, giving an empty table with the shared
        // layout.
        DataTable dt2 = dtSchema.Clone();
        dt2.Clear();

        foreach (TabInfo tbinfo in voucherInfo.Tabs)
        {
            if (tbinfo.Name != tabName)
            {
                continue;
            }
            foreach (LabelControlInfo lbi in voucherInfo.LabelControls)
            {
                // Only labels on this tab that are both shown and user-definable get a row.
                if (lbi.TabPageName != tbinfo.Name || !lbi.ShowSysField || !lbi.AllowUserDef)
                {
                    continue;
                }
                DataRow dr = null;
                bool allowVisibleDef = false;
                // Each permission check defaults to false, and any exception from
                // getAllowDefineProp also gives false, which leaves that property locked in the
                // grid.
                try
                {
                    allowVisibleDef = lbi.getAllowDefineProp("Visible");
                }
                catch
                {
                    allowVisibleDef = false;
                }

                bool allowAllowNullDef = false;
                try
                {
                    allowAllowNullDef = lbi.getAllowDefineProp("AllowNone");
                }
                catch
                {
                    allowAllowNullDef = false;
                }

                bool allowEditReadOnlyDef = false;
                try
                {
                    allowEditReadOnlyDef = lbi.getAllowDefineProp("EditReadOnly");
                }
                catch
                {
                    allowEditReadOnlyDef = false;
                }

                bool allowAllowRecordValueDef = false;
                try
                {
                    // AllowRecordValue is asked for only when SysPropValue contains it; otherwise
                    // recording is not offered.
                    if (lbi.SysPropValue.Contains("AllowRecordValue"))
                    {
                        allowAllowRecordValueDef = lbi.getAllowDefineProp("AllowRecordValue");
                    }
                    else
                    {
                        allowAllowRecordValueDef = false;
                    }
                }
                catch
                {
                    allowAllowRecordValueDef = false;
                }

                // Values follow newDataTable's order. CtlIndex fills both index columns, required
                // and editable are the inverses of AllowNone and EditReadOnly, the summary fields
                // are false and null, and the tree columns are empty, false and level 0.
                dr = dt2.Rows.Add(lbi.ID,
                                   lbi.CtlIndex,
                                   lbi.CtlIndex,
                                   lbi.Name,
                                   lbi.OriginalTitle,
                                   lbi.Title,
                                   !lbi.AllowNone,
                                   allowAllowNullDef,
                                   !lbi.EditReadOnly,
                                        allowEditReadOnlyDef,
                                   lbi.Visible,
                                   allowVisibleDef,
                                   lbi.AllowUserDef,
                                   false,
                                   null,
                                   null,
                                   lbi.FieldType,
                                   lbi.Top,
                                   lbi.Left,
                                   lbi.TabIndex,
                                   0,
                                   0,
                                   lbi.RecordValue,
                                   allowAllowRecordValueDef,
                                   string.Empty,
                                   false,
                                   0
                                );
            }
        }

        return dt2;
    }

    #region V5.1 All 自由项工作组修改，2007.12.29
    /// <summary>
    /// 判断该表是否是多级表
    /// </summary>
    /// <param name="tableInfo"></param>
    /// <returns></returns>
    private bool HasColumnGroup(TableInfo tableInfo)
    {
        bool hasColumn = false;
        // A table counts as grouped when it has any column groups; grouped tables are read and
        // saved as trees.
        if (tableInfo.ColumnGroups.Count > 0)
        {
            //此表是多级表
            hasColumn = true;
        }
        return hasColumn;
    }

    /// <summary>
    /// 根据父节点来获取所有的子节点信息
    /// 包括级数
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="tableColumnGroupInfoList"></param>
    private void GetChildTableColumnGroupInfoListByParent(TableColumnGroupInfo parent, ref IList<TableColumnGroupInfo> tableColumnGroupInfoList)
    {
        // Walks the subtree depth first, giving each group its parent's LevelColumn plus one and
        // adding it after its parent. The caller sets the root to 0, so children get 1 and
        // grandchildren 2.
        foreach (TableColumnGroupInfo item in parent.ColumnGroups)
        {
            item.SetDynamicFieldValue("LevelColumn", Convert.ToInt32(parent.GetDynamicFieldValue("LevelColumn")) + 1);
            tableColumnGroupInfoList.Add(item);
            GetChildTableColumnGroupInfoListByParent(item, ref tableColumnGroupInfoList);
        }
    }


    /// <summary>
    /// 判断是否有子节点
    /// </summary>
    /// <param name="parent"></param>
    /// <returns></returns>
    private bool HasChildColumn(TableColumnGroupInfo parent)
    {
        bool returnValue = false;
        // True when some group below has a column that is shown and user-definable; groups without
        // such a column are searched further down.
        foreach (TableColumnGroupInfo item in parent.ColumnGroups)
        {
            if (item.Column != null && item.Column.ShowSysField && item.Column.AllowUserDef)
            {
                returnValue = true;
                break;
            }
            else
            {
                if (HasChildColumn(item))
                {
                    returnValue = true;
                    break;
                }
            }
        }
        return returnValue;
    }

    /// <summary>
    /// 从TableColumn表格中提取并显示自定义项。
    /// </summary>
    /// <param name="tableInfo"></param>
    /// <returns></returns>
    private DataTable GetVoucherTableMetaDataFromVoucherTableColumn(TableInfo tableInfo)
    {
        // Flat tables produce one row per shown, user-definable column, in column order. Columns
        // ask getAllowDefineProp for AllowNull and ReadOnly, where labels ask for AllowNone and
        // EditReadOnly.
        DataTable returnTable = dtSchema.Clone();
        returnTable.Clear();
        foreach (TableColumnInfo tcinfo in tableInfo.Columns)
        {
            if (tcinfo.ShowSysField && tcinfo.AllowUserDef)
            {
                DataRow dr = null;

                bool allowVisibleDef = false;
                try
                {
                    allowVisibleDef = tcinfo.getAllowDefineProp("Visible");
                }
                catch
                {
                    allowVisibleDef = false;
                }

                bool allowAllowNullDef = false;
                try
                {
                    allowAllowNullDef = tcinfo.getAllowDefineProp("AllowNull");
                }
                catch
                {
                    allowAllowNullDef = false;
                }

                bool allowEditReadOnlyDef = false;
                try
                {
                    allowEditReadOnlyDef = tcinfo.getAllowDefineProp("ReadOnly");
                }
                catch
                {
                    allowEditReadOnlyDef = false;
                }

                // Position, tab index and row-value fields are zero or false for columns;
                // IsDetailVisible carries the source table's visibility.
                int isSumDetailVisible = GetDetailVisibleForSum(tcinfo.Name, tableInfo);
                dr = returnTable.Rows.Add(tcinfo.ID,
                                             tcinfo.ColIndex,
                                             tcinfo.ColIndex,
                                             tcinfo.Name,
                                             tcinfo.OriginalTitle,
                                             tcinfo.Title,
                                             !tcinfo.AllowNull,
                                             allowAllowNullDef,
                                             !tcinfo.ReadOnly,
                                             allowEditReadOnlyDef,
                                             tcinfo.Visible,
                                             allowVisibleDef,
                                             tcinfo.AllowUserDef,
                                             tcinfo.IsSumColumn,
                                             tcinfo.SumOrder,
                                             tcinfo.SumType,
                                             tcinfo.FieldType,
                                             0,
                                             0,
                                             0,
                                             isSumDetailVisible,
                                             0,
                                             false,
                                             false,
                                             string.Empty,
                                            false,
                                            0);
            }
        }
        return returnTable;
    }

    /// <summary>
    /// 从表格分组中获取并加自由项，进而显示为树表
    /// </summary>
    /// <param name="tableInfo"></param>
    /// <returns></returns>
    private DataTable GetVoucherTableMetaDataFromVoucherTableColumnGroup(TableInfo tableInfo)
    {
        // Grouped tables become a tree. Each root group that has a column, or has a shown,
        // user-definable column below it, is flattened depth first with levels, and every node
        // adds its row in that order.
        DataTable returnTable = dtSchema.Clone();
        returnTable.Clear();
        foreach (TableColumnGroupInfo item in tableInfo.ColumnGroups)
        {
            if (item.Parent == null)//这个item的父节点为空
            {
                if (item.Column != null || HasChildColumn(item))//这个Item的Column不空或者item有子节点
                {
                    #region 添加默认级数
                    IList<TableColumnGroupInfo> allItems = new List<TableColumnGroupInfo>();
                    item.SetDynamicFieldValue("LevelColumn", 0);
                    allItems.Add(item);

                    //获取所有子节点加到这个集合里面来
                    GetChildTableColumnGroupInfoListByParent(item, ref allItems);
                    #endregion

                    #region 把各项加到Table中
                    foreach (TableColumnGroupInfo value in allItems)
                    {


                        bool allowVisibleDef = false;
                        bool allowAllowNullDef = false;
                        bool allowEditReadOnlyDef = false;

                        //添加各级（这个value的Column为空）分级节点
                        if (value.Column == null)
                        {
                            DataRow dr = null;
                            // A group node adds a row with its own ID and ColIndex, its title in
                            // both title columns, all permissions off, its ParentGroupID and
                            // HasChild true.
                            dr = returnTable.Rows.Add(
                                                      value.ID,
                                                      value.ColIndex,
                                                      value.ColIndex,
                                                      value.Name,
                                                      value.Title,
                                                      value.Title,
                                                      false,//AllowNull
                                                      false,//AllowNullDef
                                                      false,//EditReadOnly
                                                      false,//EditReadOnlyDef
                                                      value.Visible,
                                                      allowVisibleDef,//VisibleDef
                                                      false,
                                                      false,
                                                      string.Empty,
                                                      string.Empty,
                                                      string.Empty,
                                                      0,
                                                      0,
                                                      0,
                                                      false,//isSumDetailVisible   
                                                      0,
                                                      false, //RecordValue
                                                      false, //AllowRecordValue
                                                      value.ParentGroupID == null ? string.Empty : value.ParentGroupID,
                                                      true, //是否为分级节点
                                                      Convert.ToInt32(value.GetDynamicFieldValue("LevelColumn")));//树表相关:层次信息
                        }
                        //视图模式的自定义项所显示的信息
                        else if (value.Column.ShowSysField && value.Column.AllowUserDef)
                        {
                            #region V5.1 视图模式下自定义项改造200804
                            // A column node adds a row like a flat column, plus its ParentGroupID
                            // and level; nodes whose column is hidden or not user-definable add no
                            // row.
                            try
                            {
                                allowVisibleDef = value.Column.getAllowDefineProp("Visible");
                            }
                            catch
                            {
                                allowVisibleDef = false;
                            }

                            try
                            {
                                allowAllowNullDef = value.Column.getAllowDefineProp("AllowNull");
                            }
                            catch
                            {
                                allowAllowNullDef = false;
                            }

                            try
                            {
                                allowEditReadOnlyDef = value.Column.getAllowDefineProp("ReadOnly");
                            }
                            catch
                            {
                                allowEditReadOnlyDef = false;
                            }

                            int isSumDetailVisible = GetDetailVisibleForSum(value.Column.Name, tableInfo);

                            DataRow dr = null;
                            dr = returnTable.Rows.Add(
                                                      value.Column.ID,
                                                      value.Column.ColIndex,
                                                      value.Column.ColIndex,
                                                      value.Column.Name,
                                                      value.Column.OriginalTitle,
                                                      value.Column.Title,
                                                      !value.Column.AllowNull,
                                                      allowAllowNullDef,
                                                      !value.Column.ReadOnly,
                                                      allowEditReadOnlyDef,
                                                      value.Column.Visible,
                                                      allowVisibleDef,
                                                      value.Column.AllowUserDef,
                                                      value.Column.IsSumColumn,
                                                      value.Column.SumOrder,
                                                      value.Column.SumType,
                                                      value.Column.FieldType,
                                                      0,
                                                      0,
                                                      0,
                                                      isSumDetailVisible,   //isSumDetailVisible
                                                      0,
                                                      false,    //RecordValue
                                                      false,    //AllowRecordValue
                                                      value.ParentGroupID == null ? string.Empty : value.ParentGroupID,
                                                      false,//是否为分级节点
                                                      Convert.ToInt32(value.GetDynamicFieldValue("LevelColumn")));//树表相关:层次信息
                            #endregion
                        }
                    }
                    #endregion
                }
            }
        }
        return returnTable;
    }

    /// <summary>
    /// 获取Table的元数据
    /// </summary>
    /// <param name="voucherName"></param>
    /// <param name="tableName"></param>
    /// <returns></returns>
    private DataTable GetVoucherTableMetaData(string voucherName, string tableName)
    {
        // Reloads the voucher, finds the table by name and reads it as a tree or as a flat list.
        // An unknown name returns the empty clone.
        if (TPContext.Current.Session["MenuCode"] != null && TPContext.Current.Session["MenuCode"].ToString() != string.Empty)
        {
            voucherInfo = VoucherHelper.getVoucherInfo(voucherName, TPContext.Current.Session["MenuCode"].ToString());
        }
        else
        {
            voucherInfo = VoucherHelper.getVoucherInfo(voucherName, null);
        }

        var returnTable = dtSchema.Clone();
        returnTable.Clear();
        foreach (TableInfo tableInfo in voucherInfo.Tables)
        {
            if (tableInfo.Name != tableName)
            {
                continue;
            }
            #region V5.1 ALL 自由项工作组修改，2007.11.29 添加树
            if (HasColumnGroup(tableInfo))//如果这个表是异形表
            {
                #region 获取ColumnGroup的DataTable包含自定义项，视图模式的都是这个方法
                returnTable = this.GetVoucherTableMetaDataFromVoucherTableColumnGroup(tableInfo);
                #endregion
            }
            else
            {
                #region 获取TableColumn的DataTable
                returnTable = this.GetVoucherTableMetaDataFromVoucherTableColumn(tableInfo);
                #endregion
            }
            #endregion
        }

        return returnTable;
    }

    /// <summary>
    /// 获取汇总表列在来源明细表中的可见性
    /// </summary>
    /// <param name="tcName"></param>
    /// <param name="sumTab"></param>
    /// <returns></returns>
    private int GetDetailVisibleForSum(string tcName, TableInfo sumTab)
    {
        // Returns 1 when the table named by SumFrom has a shown, user-definable, visible column of
        // the same name, and 0 otherwise; an empty SumFrom gives 0. It reads the voucherInfo
        // field, which the callers load first.
        if (string.IsNullOrEmpty(sumTab.SumFrom))
        {
            return 0;
        }

        foreach (TableInfo table in voucherInfo.Tables)
        {
            if (table.Name != sumTab.SumFrom)
            {
                continue;
            }
            foreach (TableColumnInfo tc in table.Columns)
            {
                if (tc.ShowSysField && tc.AllowUserDef && tc.Name == tcName)
                {
                    return (tc.Visible) ? 1 : 0;
                }
            }
        }
        return 0;
    }
    #endregion

    /// <summary>
    /// 获取Table用的Grid
    /// </summary>
    /// <param name="grid"></param>
    /// <param name="isSumDetail"></param>
    /// <param name="isDefaultChk">根据Tab还是Table设置RecordValue</param>
    private void InitTableByTableInfo(MelverelGrid grid, bool isSumDetail, bool isDefaultChk)
    {
        // The template is static and shared, so every call resets each setting it needs before
        // loading the template into the grid. LoadDynPropertyFromField follows each visibility
        // change on the same column.
        if (tbTemplate == null)
        {
            tbTemplate = vouService.GetTableInfo("voucherSettingTemplate", "voucherSettingTemplate");
        }
        tbTemplate.ParentFieldName = grid.ParentFieldName;
        tbTemplate.FindColumn("AllowNull").Visible = false;
        tbTemplate.FindColumn("AllowNull").LoadDynPropertyFromField("DynPropertyString");
        tbTemplate.FindColumn("EditReadOnly").Visible = false;
        tbTemplate.FindColumn("EditReadOnly").LoadDynPropertyFromField("DynPropertyString");
        tbTemplate.FindColumn("IsSumColumn").Visible = isSumDetail;
        tbTemplate.FindColumn("IsSumColumn").LoadDynPropertyFromField("DynPropertyString");
        tbTemplate.FindColumn("RecordValue").Visible = isDefaultChk;
        tbTemplate.FindColumn("RecordValue").LoadDynPropertyFromField("DynPropertyString");
        tbTemplate.FindColumn("Visible").Visible = !isSumDetail;
        tbTemplate.FindColumn("Visible").LoadDynPropertyFromField("DynPropertyString");
        // Titles are read-only for style 2 and base-document vouchers; otherwise they are
        // read-only only in summary tables.
        if (voucherInfo.VoucherStyle == 2 || voucherInfo.VoucherStyle == (int)EnumVoucherStyle.Basedoc)
        {
            tbTemplate.FindColumn("Title").ReadOnly = true;
        }
        else
        {
            tbTemplate.FindColumn("Title").ReadOnly = isSumDetail;
        }
        tbTemplate.EnableSeparate = false;

        // The template columns load first, and the SumOrder and SumType combos are appended after
        // them.
        grid.LoadTableInfo(tbTemplate);
        InitTableComboxColumnItem(grid, isSumDetail);
        grid.ReadOnly = false;
        grid.AllowAdd = false;
        grid.AllowDelete = false;
        grid.Height = 310;
        grid.Width = 570;
        grid.ColumnSizeable = true;

        grid.ColumnForSaveOrder = string.Empty;
        grid.RowHeaderVisible = true;
        grid.SkinID = "Ufida";
        grid.OnRowClicked = "myOnRowClicked";
        grid.OnValueChange = "myOnValueChange";
        grid.OnRowDataCheck = "GridRowDataCheck";
    }

    /// <summary>
    /// 设置列内容
    /// </summary>
    /// <param name="grid"></param>
    /// <param name="isSumDetail"></param>
    private void InitTableComboxColumnItem(MelverelGrid grid, bool isSumDetail)
    {
        // SumOrder is read-only; both combos are shown only in summary grids and take their items
        // from the static lookups.
        ComboColumn sumOrder = new ComboColumn();
        sumOrder.Title = ResourceHelper.GetResourceValue("Voucher", "Voucher8147");
        sumOrder.Name = "SumOrder";
        sumOrder.Width = 80;
        sumOrder.ReadOnly = true;
        sumOrder.Visible = isSumDetail;
        foreach (SSumItem chareSumItem in collSumOrder)
        {
            sumOrder.Items.Add(new ListItem(chareSumItem.Text, chareSumItem.Value));
        }
        grid.Columns.Add(sumOrder);

        ComboColumn sumType = new ComboColumn();
        sumType.Title = ResourceHelper.GetResourceValue("Voucher", "Voucher8148");
        sumType.Name = "SumType";
        sumType.Width = 80;
        sumType.Visible = isSumDetail;
        foreach (SSumItem chareSumItem in collSumType)
        {
            sumType.Items.Add(new ListItem(chareSumItem.Text, chareSumItem.Value));
        }
        grid.Columns.Add(sumType);
    }

    private DataTable ConvertJSONObjectToDataTable(AjaxPro.JavaScriptObject dtAjax)
    {
        // The conversion target is the shared dtSchema itself, and Status is listed as a column
        // not to read.
        DataTable dtResult = dtSchema;
        List<string> columnNotReadList = new List<string>();
        columnNotReadList.Add("Status");
        dtResult = Ufida.T.EAP.UIP.ConvertJSON.ConvertJSONObjectToDataTable(dtResult, dtAjax, columnNotReadList);
        return dtResult;
    }

    /// <summary>
    /// 前台后台拼好DataTable,写回TabInfo
    /// </summary>
    /// <param name="voucherName"></param>
    /// <param name="tabName"></param>
    /// <param name="tabType"></param>
    /// <param name="dtAjax"></param>
    /// <returns></returns>
    [AjaxPro.AjaxMethod]
    public bool SaveVoucherMetaData(string voucherName, string tabName, string tabType, AjaxPro.JavaScriptObject dtAjax)
    {
        try
        {
            // Converts the posted table and passes it to the tab or table saver; an unknown type
            // returns true without saving. Any exception goes to the page's handler, and the call
            // returns false.
            DataTable dtNew = ConvertJSONObjectToDataTable(dtAjax);
            this.strVoucherName = voucherName;

            if (tabType == "TabInfo")
            {
                return SaveVoucherTabMetaData(voucherName, tabName, dtNew);
            }
            else if (tabType == "TableInfo")
            {
                return SaveVoucherTableMetaData(voucherName, tabName, dtNew);
            }
            return true;



        }
        catch (Exception ex)
        {
            Ufida.T.UIP.Base.ExceptionHandler.ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this);
            return false;
        }
    }

    /// <summary>
    /// 前台后台拼好DataTable,写回VoucherInfo
    /// </summary>
    /// <param name="voucherName"></param>
    /// <param name="tabName"></param>
    /// <param name="dt"></param>
    /// <returns></returns>
    private bool SaveVoucherTabMetaData(string voucherName, string tabName, DataTable dt)
    {
        // Loads the voucher, applies every row to the labels of the named tab, sends the tab and
        // labels to UpdateVoucherInfo, sends the queued title changes and resets the voucher.
        TabInfo findTabInfo = null;

        List<LabelControlInfo> newLabels = new List<LabelControlInfo>();
        voucherInfo = VoucherHelper.getVoucherInfo(voucherName, null);

        foreach (TabInfo tbinfo in voucherInfo.Tabs)
        {
            if (tbinfo.Name != tabName)
            {
                continue;
            }
            findTabInfo = tbinfo;

            IList<int> hidCtlIndexs = new List<int>();
            foreach (LabelControlInfo foundCtl in voucherInfo.LabelControls)
            {
                if (foundCtl.TabPageName != tabName)
                {
                    continue;
                }

                if (!foundCtl.ShowSysField)
                {
                    hidCtlIndexs.Add(foundCtl.CtlIndex);
                }
                if (!foundCtl.AllowUserDef)
                {
                    hidCtlIndexs.Add(foundCtl.CtlIndex);
                }
            }

            foreach (DataRow dr in dt.Rows)
            {
                // Rows whose ID matches no label add null to newLabels.
                LabelControlInfo lcinfo = getLabelControlInfo(voucherInfo, dr, hidCtlIndexs);

                newLabels.Add(lcinfo);
            }
        }

        vouDesService.UpdateVoucherInfo(findTabInfo, newLabels);

        #region 更新列名
        if (lstUpdateTitle != null && lstUpdateTitle.Count > 0)
        {
            foreach (UpdateTitleInfo uInfo in lstUpdateTitle)
            {
                vouDesService.AllUpdateTitleAndVisable(uInfo.DTOProp, uInfo.DtoName, uInfo.VoucherName, uInfo.Title);
            }
        }


        #endregion 更新列名
        VoucherHelper.ResetVoucher(voucherName);
        return true;
    }

    /// <summary>
    /// 修改后存入数据库
    /// </summary>
    /// <param name="voucherName"></param>
    /// <param name="tableName"></param>
    /// <param name="dt"></param>
    /// <returns></returns>
    private bool SaveVoucherTableMetaData(string voucherName, string tableName, DataTable dt)
    {
        // Loads the voucher and writes the rows back into the named table's columns, then into its
        // column groups when it has any.
        voucherInfo = VoucherHelper.getVoucherInfo(voucherName, null);

        TableInfo findTableInfo = null;
        foreach (TableInfo tbinfo in voucherInfo.Tables)
        {

            if (tbinfo.Name == tableName)
            {
                findTableInfo = tbinfo;
                break;
            }
        }

        // An unknown table name returns true without writing.
        if (findTableInfo == null)
        {
            return true;
        }
        IList<int> hidCtlIndexs = new List<int>();
        foreach (TableColumnInfo tci in findTableInfo.Columns)
        {
            if (!tci.ShowSysField)
            {
                hidCtlIndexs.Add(tci.ColIndex);
            }
            if (!tci.AllowUserDef)
            {
                hidCtlIndexs.Add(tci.ColIndex);
            }
        }

        List<TableColumnInfo> newColumns = new List<TableColumnInfo>();

        foreach (DataRow dr in dt.Rows)
        {
            TableColumnInfo foundCtl = null;

            // The first row without an ID ends the method with true before anything is written,
            // although the rows before it have already changed their columns in memory.
            if (dr["ID"] == DBNull.Value)
            {
                return true;
            }

            foreach (TableColumnInfo tci in findTableInfo.Columns)
            {
                if (dr["ID"].ToString().Equals(tci.ID.ToString(), StringComparison.CurrentCultureIgnoreCase))
                {
                    foundCtl = tci;
                    break;
                }
            }

            if (foundCtl != null)
            {
                int newCtlIndex = Convert.ToInt32(dr["CtlIndex"]);
                // The index is taken as sent, without moving past the indexes in hidCtlIndexs.
                foundCtl.ColIndex = newCtlIndex;
                hidCtlIndexs.Add(foundCtl.ColIndex);
                // EditReadOnly means editable, so ReadOnly gets its inverse.
                foundCtl.ReadOnly = !Convert.ToBoolean(dr["EditReadOnly"]);
                foundCtl.Visible = Convert.ToBoolean(dr["Visible"]);
                if (dr["AllowNull"] == DBNull.Value)
                {
                    foundCtl.AllowNull = false;
                }
                else
                {
                    foundCtl.AllowNull = !Convert.ToBoolean(dr["AllowNull"]);
                }
                if (foundCtl.Title != dr["Title"].ToString() && !findTableInfo.IsSumDetail)
                {// 修改了列名
                    UpdateTitleInfo newUpdateTitle = new UpdateTitleInfo();
                    newUpdateTitle.VoucherName = voucherInfo.Name;
                    // The queued DtoName joins the voucher's and the table's DTO names with a
                    // comma.
                    newUpdateTitle.DtoName = voucherInfo.DtoName + "," + findTableInfo.DtoName;
                    newUpdateTitle.Title = dr["Title"].ToString();
                    newUpdateTitle.DTOProp = OverrideDtoProp(foundCtl);
                    lstUpdateTitle.Add(newUpdateTitle);
                }
                foundCtl.Title = dr["Title"].ToString();
                foundCtl.IsSumColumn = Convert.ToBoolean(dr["IsSumColumn"]);
                // In summary tables, visibility follows the summary flag and overrides the Visible
                // cell.
                if (findTableInfo.IsSumDetail)
                {
                    foundCtl.Visible = foundCtl.IsSumColumn;
                }
                foundCtl.SumOrder = collSumOrder[dr["SumOrder"] + string.Empty];
                foundCtl.SumType = collSumType[dr["SumType"] + string.Empty];
                newColumns.Add(foundCtl);
            }
        }

        // Tables without a VoucherID get the voucher's ID before they are saved.
        if (findTableInfo.VoucherID == null)
        {
            findTableInfo.VoucherID = voucherInfo.ID;
        }

        vouDesService.UpdateVoucherInfo(findTableInfo, newColumns);

        // 如果有GroupColumns，则修改GroupColumns的层次顺序
        IList<TableColumnGroupInfo> newColumnGroups = new List<TableColumnGroupInfo>();

        // Group-node rows match no column above; they are saved here by group ID or column ID.
        if (HasColumnGroup(findTableInfo))
        {
            SaveVoucherTableColumnGroupMetaData(findTableInfo, dt, vouDesService);
        }

        #region 更新列名
        if (lstUpdateTitle != null && lstUpdateTitle.Count > 0)
        {
            foreach (UpdateTitleInfo uInfo in lstUpdateTitle)
            {
                vouDesService.AllUpdateTitleAndVisable(uInfo.DTOProp, uInfo.DtoName, uInfo.VoucherName, uInfo.Title);
            }
        }
        #endregion 更新列名

        VoucherHelper.ResetVoucher(voucherName);

        return true;
    }

    private bool SaveVoucherTableColumnGroupMetaData(TableInfo tbinfo, DataTable dt, IVoucherDesignService vouDesService)
    {
        // Every row must match a group, by ID or column ID, anywhere in the tree; a miss throws,
        // which SaveVoucherMetaData turns into false. Matched groups take CtlGroupIndex as their
        // index and the row's visibility.
        bool isOk = true;

        List<TableColumnGroupInfo> newColumnGroups = new List<TableColumnGroupInfo>();

        foreach (DataRow dr in dt.Rows)
        {
            try
            {
                TableColumnGroupInfo foundCtl = getTableColumnGroupInfoByIdOrColumnId(tbinfo.ColumnGroups, dr["ID"].ToString());

                if (foundCtl == null)
                {
                    throw new Exception("没有找到对应的TableColumnGroupInfo对象");
                }

                int newCtlIndex = Convert.ToInt32(dr["CtlGroupIndex"]);
                foundCtl.ColIndex = newCtlIndex;

                foundCtl.Visible = Convert.ToBoolean(dr["Visible"]);

                newColumnGroups.Add(foundCtl);
            }
            catch (Exception e)
            {
                // The exception is rethrown as a new Exception that carries only the message.
                throw new Exception(e.Message);
            }
        }

        // The service is called only when at least one group was matched.
        if (newColumnGroups.Count > 0)
        {
            vouDesService.UpdateVoucherInfo(tbinfo, newColumnGroups);
        }

        return isOk;
    }

    private TableColumnGroupInfo getTableColumnGroupInfoByIdOrColumnId(IList<Ufida.T.EAP.SystemObject.MelverelGrid.TableColumnGroupInfo> tableColumnGroupInfoList, string id)
    {
        // Depth-first search: each group is compared by its own ID, then by its column's ID, and
        // only then are its child groups searched. Once a match is found inside a subtree, later
        // siblings are still compared directly but not searched, and a direct match there replaces
        // the earlier result.
        TableColumnGroupInfo result = null;

        foreach (TableColumnGroupInfo foundtableColumnGroup in tableColumnGroupInfoList)
        {
            if (id.Equals(foundtableColumnGroup.ID.ToString(), StringComparison.CurrentCultureIgnoreCase))
            {   //优先级1：先判断第一个
                result = foundtableColumnGroup;
                break;
            }
            else if (foundtableColumnGroup.ColumnID != null && id.Equals(foundtableColumnGroup.ColumnID.ToString(), StringComparison.CurrentCultureIgnoreCase))
            {   //优先级2：判断第二个
                result = foundtableColumnGroup;
                break;
            }
            else if (result == null)
            {   //在找到result前一直调用，直到找到Result
                if (foundtableColumnGroup.ColumnGroups.Count > 0)
                {
                    result = getTableColumnGroupInfoByIdOrColumnId(foundtableColumnGroup.ColumnGroups, id);
                }
            }
        }

        return result;

    }

    #endregion

    #region 自动排序相关操作
    /// <summary>
    /// 横向3列布局
    /// </summary>
    /// <param name="vinfo"></param>
    public static void AutoLayer(VoucherInfo vinfo)
    {
        // 列宽
        int widthUnit = 230;
        // Controls are placed on a 230-pixel column grid with 25-pixel rows; 220 is used only in
        // the final width formula.
        int previousWidth = 220;
        // 行高为 25
        int heightUnit = 25;

        // The number of columns comes from ColCount, which btnSave_Click derives from Width just
        // before the call.
        int maxLayerCount = vinfo.ColCount;
        // 得到列数
        maxLayerCount = vinfo.ColCount;

        foreach (TabInfo tinfo in vinfo.Tabs)
        {
            if (tinfo.AutoReDeploy)
            {
                IList<LabelControlInfo> hasSetLabelControlInfoList = new List<LabelControlInfo>();
                // The scan starts from 1000 and 0, so the range covers the tab's smallest and
                // largest CtlIndex.
                int startCtlIndex = 1000;
                int endCtlIndex = 0;

                #region 获取每个TabInfo下最大最小下标
                foreach (LabelControlInfo lci in vinfo.LabelControls)
                {
                    if (lci.TabPageName != tinfo.Name)
                    {
                        continue;
                    }
                    if (lci.CtlIndex < startCtlIndex)
                    {
                        startCtlIndex = lci.CtlIndex;
                    }
                    if (lci.CtlIndex > endCtlIndex)
                    {
                        endCtlIndex = lci.CtlIndex;
                    }
                }
                #endregion
                // 使用每个TabInfo里面控件的最大最小下标。如本TabInfo中最小为1，最大为5，则controlIndex取值[1,5]
                for (int controlIndex = startCtlIndex; controlIndex <= endCtlIndex; controlIndex++)
                {
                    // 按控件下标的先后顺序，分别取出控件，加入hasSetLabelControlInfoList 集合中 
                    foreach (LabelControlInfo li in vinfo.LabelControls)
                    {
                        if (li.TabPageName != tinfo.Name)
                        {
                            continue;
                        }
                        // Controls are collected in CtlIndex order; controls sharing an index keep
                        // their LabelControls order.
                        if (li.CtlIndex == controlIndex)
                        {
                            hasSetLabelControlInfoList.Add(li);
                        }
                    }
                }

                int currentCol = 0;
                int currentRow = 0;
                foreach (LabelControlInfo lci in hasSetLabelControlInfoList)// 设置每个控件的位置
                {
                    // Width sets how many columns a control takes: up to 230 takes one, up to 460
                    // two, up to 690 three, and anything wider four.
                    int colCount = 1;// 占用列数
                    #region 如果控件显示宽度超过一列，占用列数相应增加
                    if (lci.Width > widthUnit)
                        colCount++;
                    if (lci.Width > widthUnit * 2)
                        colCount++;
                    if (lci.Width > widthUnit * 3)
                        colCount++;
                    #endregion

                    // A control that does not fit in the rest of the current row starts a new one.
                    if (currentCol + colCount > maxLayerCount)
                    {// 控件占用列超过最大数目，需另起一行
                        currentRow++;
                        currentCol = 0;
                    }
                    // With ColCount 3, heights of 25 or less and widths 200, 300, 200, 200: the
                    // first goes to column 0, row 0. The second needs 2 columns, fits at column 1
                    // with Left vinfo.Left+240, and fills the row. The third and fourth go to row
                    // 1 at Top vinfo.Top+35, in columns 0 and 1.
                    int controlLeft = vinfo.Left + 10 + (currentCol * widthUnit);
                    int controlTop = vinfo.Top + 10 + (currentRow * heightUnit);
                    lci.Left = controlLeft;
                    lci.Top = controlTop;
                    // 设置完位置后下一个开始
                    currentCol++;
                    // The next column moves past every column the control took. A height above 25
                    // adds a row and above 50 a second, and passing the last column wraps to a new
                    // row.
                    if (lci.Width > widthUnit)
                        currentCol++;
                    if (lci.Width > widthUnit * 2)
                        currentCol++;
                    if (lci.Width > widthUnit * 3)
                        currentCol++;
                    // 高度处理
                    if (lci.Height > heightUnit)
                        currentRow++;
                    if (lci.Height > heightUnit * 2)
                        currentRow++;
                    //换行
                    if (currentCol > maxLayerCount - 1)
                    {
                        currentRow++;
                        currentCol = 0;
                    }
                }
            }
        }

        foreach (TableInfo ti in vinfo.Tables)
        {
            List<Ufida.T.EAP.SystemObject.MelverelGrid.TableColumnInfo> newTableColumnInfoList = new List<Ufida.T.EAP.SystemObject.MelverelGrid.TableColumnInfo>();
            // Selection sort on ColIndex: the smallest remaining column moves to the new list
            // until the old one is empty. Among equal indexes the earliest wins, since the
            // comparison is strict.
            while (ti.Columns.Count > 0)
            {
                TableColumnInfo copyTableColumnInfo = null;

                foreach (TableColumnInfo item in ti.Columns)
                {
                    if (copyTableColumnInfo == null)
                    {//赋一个初始值
                        copyTableColumnInfo = item;
                    }

                    if (item.ColIndex < copyTableColumnInfo.ColIndex)
                    {
                        //取ColIndex最小的列
                        copyTableColumnInfo = item;
                    }
                }

                newTableColumnInfoList.Add(copyTableColumnInfo);

                ti.Columns.Remove(copyTableColumnInfo);
            }

            ti.Columns.Clear();

            ti.Columns = newTableColumnInfoList;
        }

        // Width is computed from the count: ColCount 3 gives 220*3 + 20 + 10*2 = 700, which
        // divides by 220 back to 3 in btnSave_Click.
        vinfo.Width = previousWidth * vinfo.ColCount + 20 + (widthUnit - previousWidth) * (vinfo.ColCount - 1);

    }
    #endregion
}
