/*
 * Serves a popup picker for reference data. It reads its settings from the query string, loads the
 * reference-set configuration, and binds a paged grid, either from a reference data source or from
 * a custom query clause. It can add a category tree beside the grid and passes its state to client
 * script through hidden inputs. Page_Load runs the fixed order: CheckUser, InitParameters (which
 * may call LoadEapRefSet), where-clause decoding, mode choice, GenerateControl, GetDataParas,
 * BindData, HandleButtons and RegisterScript. Each where or SQL text from the client is unescaped,
 * then either resolved as a "key@" preset through refListService.ParseWhere or decoded with
 * Decode. The [AjaxMethod] members serve tree expansion, paging, column resizing and moving, and
 * two session flags.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Linq;
using AjaxPro;
using System.Text.RegularExpressions;
using Ufida.T.Framework;
using Ufida.T.EAP;
using Ufida.T.EAP.Platform.Service;
using Ufida.T.EAP.WebControls;
using Ufida.T.EAP.WebControls.Grid;
// using Ufida.T.EAP.UIP.Base; only its BasePage is used here, which in the one-assembly build is ambiguous with Ufida.T.EAP.BasePage (the same page base, from part 001)
using Ufida.T.EAP.ZalleLix.UI;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.BAP.Web.Base;
using Ufida.T.EAP.DataStruct.SystemVo;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.RefSet.Interface;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Logging;
using Microsoft.JScript;
using Ufida.T.BAP.Base.Util;
using Ufida.T.EAP.RefSet.DTO;

/// <summary>
/// AjaxPro exposes the [AjaxMethod] members to client script under this namespace. Page_Load
/// registers the type with RegisterTypeForAjaxNonDefaultScript so the client proxy is emitted.
/// </summary>
[AjaxNamespace("CommonPage_RefDataSelect")]
public class CommonPage_RefDataSelect : System.Web.UI.UserControl
{
    /// <summary>
    /// Search-column picker. BindFilter fills its items, and the end of Page_Load sets its enum
    /// name, drop-down panel and add/edit switches.
    /// </summary>
    protected RefComboBox dpSearchColumnName;
    protected System.Web.UI.WebControls.Button btnSearch;
    protected System.Web.UI.WebControls.Button btnSearch2;
    /// <summary>
    /// Its Checked state becomes paras.IncludeDisabled in GetDataParas. RegisterScript publishes
    /// its client id only while tdDisabled is visible.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox cbDisabled;
    protected HtmlGenericControl tdDisabled;
    protected System.Web.UI.WebControls.Button btnAdd;
    protected System.Web.UI.WebControls.Button btnEdit;
    protected System.Web.UI.WebControls.Button btnColumnSet;
    protected HtmlGenericControl tbTreeContainer;
    protected HtmlGenericControl tdTree;
    protected HtmlImage imgSplit;
    /// <summary>
    /// The result grid. BindGrid or BindTreeBySql fills it, and SetGridStyle sets its behaviour
    /// when the data comes from a data source key.
    /// </summary>
    protected MelverelGrid sgRefSelect;
    protected HtmlGenericControl divPageItem;
    /// <summary>
    /// Shown and checked, shown and unchecked, or hidden, depending on the refPopCover query value
    /// read at the start of Page_Load.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox cbCover1;
    protected HtmlGenericControl tdContinueSelectLeftSpace;
    protected System.Web.UI.WebControls.Button btnAllLoad;
    protected System.Web.UI.WebControls.Button btnSelect;
    protected HtmlGenericControl tdContinueSelect;
    /// <summary>
    /// Receives the check boxes and labels that GenerateControl creates from record-rule entries.
    /// </summary>
    protected System.Web.UI.WebControls.Panel Panel_ExtendControl;
    protected System.Web.UI.WebControls.Button btnOK;
    protected System.Web.UI.WebControls.Button btnCancel;
    protected HtmlGenericControl tdButtonOKCancelSpace;
    protected HtmlGenericControl tbButtons;
    protected DropDownComboList dropDownComboList1;
    /// <summary>
    /// Hidden inputs that carry server-side results to client script. ArrRefSetData holds the
    /// "$_$"-joined settings, RealFieldType holds the column type list from BindGrid, and errorInfo
    /// holds the data source path error message.
    /// </summary>
    protected HtmlInputHidden ArrRefSetData;
    protected HtmlInputHidden RealFieldType;
    protected HtmlInputHidden errorInfo;
    protected HtmlInputHidden TdTreeControl;
    protected HtmlInputHidden TdContinueSelectLeftSpaceControl;
    protected HtmlInputHidden TdButtonOKCancelSpaceControl;
    protected HtmlInputHidden DisabledControl;
    protected HtmlInputHidden IsReturnXmlFormat;
    protected HtmlInputHidden IsAutoClose;
    protected HtmlInputHidden ExControlAllowRecord;
    protected HtmlInputHidden ExControlCValue;
    protected HtmlInputHidden IsSessionRequest;
    protected HtmlInputHidden SessionArrayURLKeys;
    protected HtmlInputHidden SessionArrayURLValues;

    /// <summary>
    /// The service proxies come from ServiceFactory when the control is constructed, before any
    /// page event or Ajax method body runs.
    /// </summary>
    private IColumnSetService columnSetService = ServiceFactory.getService<IColumnSetService>();
    private IRefSetService refSetService = ServiceFactory.getService<IRefSetService>();
    private IEnumService enumService = ServiceFactory.getService<IEnumService>();
    private IDataLocateService dataLocateService = ServiceFactory.getService<IDataLocateService>();
    private IRefListService refListService = ServiceFactory.getService<IRefListService>();
    /// <summary>
    /// Casts the HTTP context profile to DefaultProfile on every access.
    /// </summary>
    protected DefaultProfile Profile => (DefaultProfile)Context.Profile;

    protected HttpApplication ApplicationInstance => Context.ApplicationInstance;

    /// <summary>
    /// Total row count from the last paged query. BindGrid or BindTreeBySql sets it, and
    /// RegisterScript sends it to the client as the eighth settings value.
    /// </summary>
    private int TotalCount;
    /// <summary>
    /// A "#"-separated field list. GetDataParas appends RefShowField to it, which changes this
    /// field for the rest of the request. BindTreeBySql uses it for the search text, and BindFilter
    /// uses it as the Id of the empty first search option.
    /// </summary>
    private string DefaultSearchFields = "shorthand#CODE#NAME";
    private string RefDefinedSearch;
    private string RefDataSourceKey;
    private string RefDataSourceSql;
    private string RefWhere;
    private string RefTreeWhere;
    private string RefMustShowField;
    private string RefText;
    private string RefDisplayMode;
    private string RefPageTitle;
    private string RefPopScreenSearchFields;
    private bool RefPopDisplayIncludeStop;
    private bool RefPopOnlyDisplayEndNode;
    private bool RefPopMidNodeAsOpe;
    private bool RefIsMultiMode;
    private bool RefAddButtonVisible;
    private string RefAddParam;
    private bool RefEditButtonVisible;
    private bool RefContinuumSelectButtonVisible;
    private bool RefCategoryTreeVisible;
    private bool RefPopXml;
    private bool RefPopAutoClose;
    private string RefBussCode;
    private int RefMaxCount;
    private string LoadEapRefData;
    private string RefShowField;
    private string menuCode;
    private string RefCanEditColumn;
    /// <summary>
    /// Default page size. The PageSize getter overwrites it when the query string carries PageSize.
    /// </summary>
    private int pageSize = 22;

    private string strColumnSetKey;
    private string strCategoryData;
    private string strCategoryTree;
    private string strBaseArchiveUrl;
    private string strDataSourceName;
    /// <summary>
    /// Display mode sent to queries and client script. It is "3" for a plain list. In tree display
    /// it is "1.S" when strCategoryTree has no comma and "1.D" when it has one.
    /// </summary>
    private string strMode;

    /// <summary>
    /// The result of ColumnSetHelp.SetGridColumns in BindGrid. BindFilter uses it to decide where
    /// search columns come from, and RegisterScript sends it as "true" or "false".
    /// </summary>
    private bool blnAddedColumn = false;
    /// <summary>
    /// Tables 0 and 1 of the tree DataSet. Left-table rows become top-level nodes in
    /// GenerateTreeView, and right-table rows become child nodes marked IsRightTree in
    /// GetNowNodeListWhithLevel.
    /// </summary>
    private DataTable dtLeftTreeData;
    private DataTable dtRightTreeData;

    protected string pSkinPath = "ufida";
    /// <summary>
    /// Three-state copy of the refPopCover parameter: true, false, or null when the value is
    /// missing or any other text.
    /// </summary>
    private bool? blcover = null;

    private int _filterRow;

    /// <summary>
    /// Returns the query-string PageSize when present and caches it in pageSize; otherwise returns
    /// 22. For example, ?PageSize=50 gives 50. int.Parse throws FormatException on non-numeric
    /// text.
    /// </summary>
    public int PageSize
    {
        get
        {
            if (TQueryString("PageSize") + string.Empty != string.Empty)
            {
                return pageSize = int.Parse(TQueryString("PageSize"));
            }
            else
            {
                return pageSize;
            }
        }
    }

    /// <summary>
    /// Returns the logged-in user's name and throws SessionException otherwise. Every Ajax method
    /// that builds DataParas or saves column settings goes through it, so those calls fail once the
    /// session has no logged-in user.
    /// </summary>
    private string CurrentUserID
    {
        get
        {
            UserInfo user = TPContext.Current.User as UserInfo;

            if (user.IsLogin)
            {
                return user.UserName;

            }
            else
            {
                throw new SessionException();
            }
        }
    }

    /// <summary>
    /// Reads a parameter through PowerRequest. Only refWhere, refTreeWhere and refDataSourceSql are
    /// passed through Decode, and each is logged at Warn level before and after decoding under a
    /// logger named after the key.
    /// </summary>
    private string TQueryString(string strQueryString)
    {
        string strQuery = PowerRequest.QueryString(this.Page, strQueryString);

        if (strQueryString == "refWhere" || strQueryString=="refTreeWhere" || strQueryString=="refDataSourceSql")
        {
            ILog log = LogManager.GetLogger("TQueryString_" + strQueryString);
            log.Warn("Before Decode:" + strQuery);
            strQuery = Decode(strQuery);
            log.Warn("After Decode:" + strQuery);
        }
        
        return strQuery;
    }


    /// <summary>
    /// Returns the default for a missing or empty value. Otherwise it uses Convert.ToBoolean, which
    /// accepts "true" or "false" in any letter case and throws FormatException on other text.
    /// </summary>
    private bool TQueryStringBool(string strQueryString, bool defaultValue)
    {
        string strQuery = PowerRequest.QueryString(this.Page, strQueryString);

        if (string.IsNullOrEmpty(strQuery))
        {
            return defaultValue;
        }
        else
        {
            return System.Convert.ToBoolean(strQuery);
        }
    }

    /// <summary>
    /// Returns the default for a missing or empty value. Otherwise Convert.ToInt32 parses it and
    /// throws FormatException or OverflowException on bad or out-of-range text.
    /// </summary>
    private int TQueryStringInt(string strQueryString, int defaultValue)
    {
        string strQuery = PowerRequest.QueryString(this.Page, strQueryString);

        if (string.IsNullOrEmpty(strQuery))
        {
            return defaultValue;
        }
        else
        {
            return System.Convert.ToInt32(strQuery);
        }
    }

    /// <summary>
    /// 防止前端传入空值或 null 字符串
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    private string ProcessString(string str)
    {
        // Any letter case of "null" counts as empty. Trailing commas are stripped only when the
        // text contains a comma: "a,b,," becomes "a,b", while "a" is returned unchanged.
        if (string.IsNullOrEmpty(str))
        {
            return string.Empty;
        }
        else if (str.Equals("null", StringComparison.OrdinalIgnoreCase))
        {
            return string.Empty;
        }
        else
        {
            if (str.IndexOf(",") != -1)
            {
                str = str.TrimEnd(new char[] { ',' });
            }
            return str;
        }
    }

    /// <summary>
    /// Returns the item names of the named enum in their stored order, one string per item.
    /// </summary>
    [AjaxMethod]
    public IList<string> GetEnumByName(string name)
    {
        IList<string> items = new List<string>();
        EnumObj obj = enumService.getEnumByName(name);
        for (int i = 0; i < obj.Items.Count; i++)
        {
            items.Add(obj.Items[i].Name);
        }
        return items;
    }
    /// <summary>
    /// Performs the same login test as CurrentUserID without returning the name. Page_Load and
    /// GetXmlDataFromCustomQueryClause call it before doing any work.
    /// </summary>
    private void CheckUser()
    {
        UserInfo user = TPContext.Current.User as UserInfo;
        if (!user.IsLogin)
        {
            throw new SessionException();
        }
    }

    /// <summary>
    /// 把 URL 请求中的转义字符还原（还原形式及其注意事项，请参阅 RefDataSelect.ascx.js）
    /// </summary>
    /// <param name="source"></param>
    /// <returns></returns>
    private static string RestoreSql(string source)
    {
        // Each fixed token is replaced by its keyword fragment with surrounding spaces. The tokens
        // differ from one another, so the order of these replacements does not change the result.
        // InitParameters applies it to RefWhere and RefTreeWhere after TQueryString has decoded
        // them.
        string result = source.Replace("205c48ec1e86adc5", " and ");
        result = result.Replace("56b13c900276959c", " or ");
        result = result.Replace("492f6fa846548d94", " in ");
        result = result.Replace("cd2ee980d0f1c68c", " 1=1 ");
        result = result.Replace("94b0e0396ac66251", "where ");
        return result;
    }

    /// <summary>
    /// Copies the query-string settings into fields. It must run before the mode choice in
    /// Page_Load, because LoadEapRefSet fills strCategoryTree and intDisplay here.
    /// </summary>
    private void InitParameters()
    {
        RefDataSourceSql = TQueryString("refDataSourceSql");
        // The data source key is URL-decoded first and then cleaned by ProcessString, so a literal
        // "null" or trailing commas become empty or are trimmed.
        RefDataSourceKey = ProcessString(Server.UrlDecode(TQueryString("refDataSource")));
        RefMustShowField = TQueryString("refMustShowField");
        // refText is cleaned first and URL-decoded afterwards, the reverse of the order used for
        // refDataSource.
        RefText = System.Web.HttpUtility.UrlDecode(ProcessString(TQueryString("refText")));
        RefWhere = TQueryString("refWhere");
        RefWhere = RestoreSql(RefWhere);
        RefTreeWhere = TQueryString("refTreeWhere");
        RefTreeWhere = RestoreSql(RefTreeWhere);
        RefDisplayMode = Server.UrlDecode(TQueryString("refDisplayMode"));
        RefPopScreenSearchFields = TQueryString("refPopScreenSearchFields");
        RefDefinedSearch = TQueryString("RefDefinedSearch");
        RefPopDisplayIncludeStop = TQueryStringBool("refPopDisplayIncludeStop", false);
        // The RefMarketingOrganDTO data source always shows intermediate nodes, whatever the query
        // string says.
        RefPopOnlyDisplayEndNode = TQueryStringBool("RefPopOnlyDisplayEndNode", true);
        if (RefDataSourceKey=="RefMarketingOrganDTO")
        {
            RefPopOnlyDisplayEndNode = false;
        }
        RefPopMidNodeAsOpe = TQueryStringBool("refPopMidNodeAsOpe", false);
        RefIsMultiMode = TQueryStringBool("refIsMultiMode", true);
        RefAddButtonVisible = TQueryStringBool("refAddButtonVisible", true);
        RefAddParam = TQueryString("refAddParam");
        RefEditButtonVisible = TQueryStringBool("refEditButtonVisible", false);
        strEntityID = TQueryString("strEntityID");
        if (RefAddButtonVisible)
        {
            RefAddButtonVisible = true;
        }
        if (RefEditButtonVisible)
        {
            RefEditButtonVisible = true;
        }
        RefContinuumSelectButtonVisible = TQueryStringBool("refContinuumSelectButtonVisible", true);
        RefCategoryTreeVisible = TQueryStringBool("refCategoryTreeVisible", true);
        RefPopXml = TQueryStringBool("refPopXml", false);
        RefPopAutoClose = TQueryStringBool("refPopAutoClose", true);
        RefBussCode = TQueryString("refBussCode");
        // Upper limit sent to the client as the eighteenth settings value. It defaults to 10000
        // when absent.
        RefMaxCount = TQueryStringInt("refMaxCount", 10000);
        RefCanEditColumn = TQueryString("RefCanEditColumn");

        LoadEapRefData = TQueryString("LoadEapRefData");
        RefShowField = TQueryString("refShowField");
        menuCode = TQueryString("menuCode");
        strRefRecordRuleValue = TQueryString("refRecordRuleValue");

        // The reference-set configuration is read whenever LoadEapRefData is given or no custom
        // SQL is supplied. Otherwise the category, column-set and archive-URL fields stay null and
        // intDisplay stays -1.
        if (LoadEapRefData + string.Empty != string.Empty || RefDataSourceSql == string.Empty)
        {
            LoadEapRefSet();
        }

        // On postback the initial search text is dropped, so refText filters only the first load
        // of the grid.
        if (Page.IsPostBack)
        {
            RefText = string.Empty;
        }

        // Stores the SQL text, as decoded by TQueryString, in the session under "RefCurrentStock"
        // plus the user name. GetCategoryData reads it back for CurrentStockDTO queries.
        if (LoadEapRefData + string.Empty != string.Empty)
        {
            TPContext.Current.Session["RefCurrentStock" + CurrentUserID] = RefDataSourceSql;
        }
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A BasePage instance is created only to register the control CSS on this page.
            BasePage bp = new BasePage();
            bp.RegCtlCss(this.Page);

            #region 是否可添加自定义数据开关
            // "true" or "false" in any letter case shows the cover check box as checked or
            // unchecked. Any other value hides it unchecked.
            string refPopCoverText = TQueryString("refPopCover").ToLower();
            if (refPopCoverText == "true")
            {
                blcover = true;
                cbCover1.Style.Add("display", "");
                cbCover1.Checked = true;
            }
            else if (refPopCoverText == "false")
            {
                blcover = false;
                cbCover1.Style.Add("display", "");
                cbCover1.Checked = false;
            }
            else
            {
                blcover = null;
                cbCover1.Style.Add("display", "none");
                cbCover1.Checked = false;
            }
            #endregion
            // The session check comes before any parameter or service work. A SessionException
            // from here, or from anything later, ends in the catch block at the bottom.
            CheckUser();
            InitParameters();

            // The where text is unescaped, then treated as a preset when it matches "key@name",
            // with ParseWhere(name) used only if it returns text. Otherwise it is decoded with
            // Decode and unescaped again. For example, "Key@abc" becomes ParseWhere("abc").
            RefWhere = Unescape(RefWhere);
            if (IsPresetCode(RefWhere))
            {
                string key = GetPresetKey(RefWhere);
                string where = refListService.ParseWhere(key);
                if (!string.IsNullOrEmpty(where))
                {
                    RefWhere = where;
                }
            }
            else
            {
                RefWhere = Decode(RefWhere);
            }

            RefWhere = Unescape(RefWhere);
            // The custom SQL clause goes through the same unescape, preset-or-Decode and unescape
            // steps as the where text.
            RefDataSourceSql = Unescape(RefDataSourceSql);
            if (IsPresetCode(RefDataSourceSql))
            {
                string key = GetPresetKey(RefDataSourceSql);
                string where = refListService.ParseWhere(key);
                if (!string.IsNullOrEmpty(where))
                {
                    RefDataSourceSql = where;
                }
            }
            else
            {
                RefDataSourceSql = Decode(RefDataSourceSql);
            }

            // A page title from HttpGetter takes precedence over the data source name, because
            // HandleButtons applies RefPageTitle last.
            string title = HttpGetter.GetString("RefPageTitle");
            if (!string.IsNullOrEmpty(title))
            {
                RefPageTitle = title;
            }

            // Tree display is chosen by refDisplayMode equal to "TreeList" in any letter case, or
            // by DisplayType 1 in the configuration. A comma in the category tree, as in
            // "AccountTypeDTO,AccountDTO", selects "1.D".
            if (string.Equals(RefDisplayMode, CommonPage_RefDataSelect.DisplayMode.TreeList.ToString(), StringComparison.CurrentCultureIgnoreCase) || intDisplay == 1)
            {
                if (strCategoryTree.IndexOf(",") == -1)
                {
                    strMode = "1.S";
                }
                else
                {
                    strMode = "1.D";
                }

            }
            else
            {
                strMode = "3";
            }

            AjaxPro.Utility.RegisterTypeForAjaxNonDefaultScript(this.GetType());

            // Must run before GetDataParas, because GetDataParas reads strRefExControlCValue,
            // which only GenerateControl builds.
            GenerateControl();

            int intIndex = -1;
            int intPageIndex = 0;
            // When an entity id is given, the locate service returns the page and row holding it.
            // A found row (index 0 or more) makes the first bind start on that page with IsFirst
            // false. The same indexes are applied to the grid at the end of Page_Load.
            var paras = GetDataParas();
            if (!string.IsNullOrWhiteSpace(strEntityID))
            {
                dataLocateService.GetRefDataBelongedRowAndPage(paras, strEntityID, out intPageIndex, out intIndex);
                if (intIndex >= 0)
                {
                    paras.CurrentPage = intPageIndex;
                    paras.IsFirst = false;
                }
            }

            BindData(paras);
            HandleButtons();

            // In tree modes this only fills stsRootName, which RegisterScript sends to the client.
            if (strMode != "3")
            {
                if (strMode == "1.S")
                {
                    DataTable dt = refSetService.GetRefSelectListTreeTable(RefDataSourceKey, strCategoryTree, out stsRootName, RefWhere, string.Empty).DataTable;
                    if (stsRootName == string.Empty)
                    {
                        // An empty root name from the service falls back to the fixed caption
                        // "类别".
                        stsRootName = "类别";
                    }
                }
                else
                {
                    stsRootName = string.Empty;

                    //特殊处理账户参照增加账户分组的树类型
                    if (strCategoryData == "AccountDTO" && strCategoryTree == "AccountTypeDTO,AccountDTO")
                    {
                        string strWhereTemp = RefWhere.Replace(":", " and ");
                        RefWhere = RefWhere.Replace(":", ":[AccountDTO].id in ( select AA_ParentAccount.idParent from AA_ParentAccount INNER JOIN [AA_Account] [AccountDTO] ON [AccountDTO].id=AA_ParentAccount.idSon  where  1=1 and ");

                        if (string.Empty != RefWhere)
                        {
                            RefWhere += " )";
                        }
                        RefWhere += strWhereTemp;
                    }

                    refSetService.GetRefSelectListTreeDataSet(RefDataSourceKey,
                        strCategoryData, strCategoryTree, out stsRootName, string.Empty, RefWhere);
                }
            }


            // Runs after the tree branch, so stsRootName is final when it is packed into
            // ArrRefSetData.
            RegisterScript();

            this.Page.LoadComplete += new EventHandler(Page_LoadComplete);

            // The search-column picker uses the ColumnSetEnumItems enum, opens inside
            // dropDownComboList1, and allows no adding or editing.
            dpSearchColumnName.EnumName = "ColumnSetEnumItems";
            dpSearchColumnName.DropDownPanelID = dropDownComboList1.ClientID;
            dpSearchColumnName.AllowAdd = false;
            dpSearchColumnName.AllowEdit = false;

            //定位
            if (!string.IsNullOrWhiteSpace(strEntityID))
            {
                sgRefSelect.CurrentRowIndex = intIndex;
                sgRefSelect.CurrentPageIndex = intPageIndex;
            }
        }
        catch (Exception ex)
        {
            // Every exception from the steps above, including SessionException, is handed to the
            // handler chosen by ExceptionHandlerFactory, which renders it on the page.
            Ufida.T.UIP.Base.ExceptionHandler.ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this.Page);
        }
    }

    #region 扩展控件
    /// <summary>
    /// Comes from refRecordRuleValue. When it is non-blank, GenerateControl builds extra check
    /// boxes from the rules it names.
    /// </summary>
    private string strRefRecordRuleValue;
    /// <summary>
    /// Built by GenerateControl as ";"-separated "ControlID:AllowRecord:ID" groups and sent to the
    /// client through ExControlAllowRecord.
    /// </summary>
    private string strRefExControlAllowRecord;
    /// <summary>
    /// Built by GenerateControl as ";"-separated "ControlID:Value:ControlType:FieldName:Condition"
    /// groups. ParseExtendControlWhere turns it into a where fragment.
    /// </summary>
    private string strRefExControlCValue;
    private string strEntityID;
    /// <summary>
    /// Only entries whose ControlType is "CheckBox" produce controls. A Value of "1" checks the
    /// box, and clicking it calls the client function OnCheckBox. The two strings start null, and
    /// concatenation treats null as empty. The ";" is left off only after the last list entry, so
    /// if the last entry is skipped, the string ends with ";".
    /// </summary>
    void GenerateControl()
    {
        if (!string.IsNullOrWhiteSpace(strRefRecordRuleValue))
        {
            List<Dictionary<string, string>> list = 
                    columnSetService.GetRefInfoByRuleValue(strRefRecordRuleValue);
            for (int i = 0; i < list.Count;i++)
            {
                Dictionary<string, string> dic = list[i];
                if (dic != null && dic.Count > 0)
                {
                    if (dic["ControlType"] == "CheckBox")
                    {
                        CheckBox cb = new CheckBox();
                        cb.ID = dic["ControlID"];
                        cb.Checked =  dic["Value"] == "1" ? true : false;
                        cb.Attributes.Add("onclick", "OnCheckBox(this);");
                        Label lbl = new Label();
                        lbl.ID = dic["LabelID"];
                        lbl.Text = dic["LabelTitle"];
                        strRefExControlAllowRecord += dic["ControlID"] + ":" + dic["AllowRecord"] + ":" + dic["ID"] + (i == list.Count - 1 ? string.Empty : ";");
                        strRefExControlCValue += dic["ControlID"] + ":" + dic["Value"] + ":" + dic["ControlType"] + ":" + dic["FieldName"] + ":" + dic["Condition"] + (i == list.Count - 1 ? string.Empty : ";");
                        Panel_ExtendControl.Controls.Add(cb);
                        Panel_ExtendControl.Controls.Add(lbl);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Keeps only groups that are checked ("1"), of type CheckBox, and whose condition contains
    /// "&gt;", joining field plus condition with " and ". For example,
    /// "cb1:1:CheckBox:Qty:&gt;0;cb2:0:CheckBox:Price:&gt;5" gives "Qty&gt;0". A blank group
    /// anywhere, such as after a trailing ";", returns empty and drops what was already collected.
    /// Each non-blank group needs at least five ':' parts.
    /// </summary>
    private string ParseExtendControlWhere(string keyword)
    {
        string where = string.Empty;
        string[] strGroup = keyword.Split(';');
        for (int i = 0; i < strGroup.Length; i++)
        {
            if (string.IsNullOrWhiteSpace(strGroup[i]))
            {
                return string.Empty;
            }
            string[] strSub = strGroup[i].Split(':');
            if (strSub[2] == "CheckBox" && strSub[1] == "1" && strSub[4].Contains(">"))
            {
                if (i == strGroup.Length - 1)
                {
                    where += strSub[3] + strSub[4];
                }
                else
                {
                    where += strSub[3] + strSub[4] + " and ";
                }

            }
        }
        // When the last qualifying group is not the final group, the result ends in " and ", which
        // is removed here.
        if (where.EndsWith(" and "))
        {
            where = where.Substring(0, where.Length - " and ".Length);
        }
        return where;
    }
    #endregion


    private void Page_LoadComplete(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Custom SQL is bound by BindTreeBySql only when LoadEapRefData is null. This test checks for
    /// null, not for empty. SetGridStyle runs only on the data-source branch, while BindFilter runs
    /// in every case.
    /// </summary>
    private void BindData(DataParas paras)
    {
        if (RefDataSourceSql != string.Empty && LoadEapRefData == null)
        {
            BindTreeBySql();
        }
        else
        {
            BindGrid(paras);
            SetGridStyle();
        }

        if (!RefCategoryTreeVisible)
        {
            HideTreeView();
        }

        BindFilter();

    }

    /// <summary>
    /// Fills the grid from the custom query clause, starting at page 0 with PageSize rows. Without
    /// RefDefinedSearch the search text is the field list, a comma, then RefText, for example
    /// "shorthand#CODE#NAME,abc". GetDataParas has already run, so the list may include
    /// RefShowField.
    /// </summary>
    private void BindTreeBySql()
    {
        UFTable ut = null;
        if (RefDefinedSearch + string.Empty != string.Empty)
        {
            ut = refSetService.GetDataFromCustomQueryClause(RefDataSourceSql, string.Empty, RefWhere, null, 0, PageSize, false, string.Empty);
        }
        else
        {
            ut = refSetService.GetDataFromCustomQueryClause(RefDataSourceSql, DefaultSearchFields + "," + RefText, RefWhere, null, 0, PageSize, false, string.Empty);
        }
        sgRefSelect.PageCount = ut.PagePara.TotalPageNum;
        sgRefSelect.PageSize = ut.PagePara.PerPageSize;
        TotalCount = ut.PagePara.TotalCount;

        sgRefSelect.DataSource = ut.DataTable;
        sgRefSelect.DataBind();
    }

    /// <summary>
    /// Reads only the first configuration row. The "+ string.Empty" test turns null and DBNull into
    /// empty, so absent columns become empty strings and an absent DisplayType becomes -1. With no
    /// rows, every field keeps its earlier value.
    /// </summary>
    private void LoadEapRefSet()
    {
        UFTable utRefSet = refSetService.GetRefSetTableByDataSourceKey(RefDataSourceKey, string.Empty);
        if (utRefSet.Count > 0)
        {
            strDataSourceName = utRefSet.DataTable.Rows[0]["DataSourceName"] + string.Empty != string.Empty ? utRefSet.DataTable.Rows[0]["DataSourceName"].ToString() : string.Empty;
            strCategoryData = utRefSet.DataTable.Rows[0]["CategoryData"] + string.Empty != string.Empty ? utRefSet.DataTable.Rows[0]["CategoryData"].ToString() : string.Empty;
            strCategoryTree = utRefSet.DataTable.Rows[0]["CategoryTree"] + string.Empty != string.Empty ? utRefSet.DataTable.Rows[0]["CategoryTree"].ToString() : string.Empty;
            strColumnSetKey = utRefSet.DataTable.Rows[0]["SolutionName"] + string.Empty != string.Empty ? utRefSet.DataTable.Rows[0]["SolutionName"].ToString() : string.Empty;
            intDisplay = utRefSet.DataTable.Rows[0]["DisplayType"] + string.Empty != string.Empty ? int.Parse(utRefSet.DataTable.Rows[0]["DisplayType"].ToString()) : -1;
            strBaseArchiveUrl = utRefSet.DataTable.Rows[0]["BaseArchiveUrl"] + string.Empty != string.Empty ? utRefSet.DataTable.Rows[0]["BaseArchiveUrl"].ToString() : string.Empty;
        }
    }

    /// <summary>
    /// Passes the key and value unchanged to columnSetService.SetRefInfoByRuleValue.
    /// </summary>
    [AjaxMethod]
    public void SetRefInfoByRuleValue(string key, string value)
    {
        columnSetService.SetRefInfoByRuleValue(key, value);
    }
    /// <summary>
    /// 前台树加载节点异步处理方法
    /// </summary>
    [AjaxMethod]
    public List<TreeNodeInfo> LoadTreeNodes(string value, string vDataSourceKey, string vCategoryTree, string vWhere, string vstrMode, string strCategoryData)
    {
        List<TreeNodeInfo> lstTreenode = new List<TreeNodeInfo>();
        vWhere = Unescape(vWhere);
        if (IsPresetCode(vWhere))
        {
            string key = GetPresetKey(vWhere);
            string where = refListService.ParseWhere(key);
            if (!string.IsNullOrEmpty(where))
            {
                vWhere = where;
            }
        }
        else
        {
            vWhere = Decode(vWhere);
        }
        vWhere = vWhere.Replace("\"", "'");
        if (vDataSourceKey + string.Empty != string.Empty)
        {
            FilterInfo.FilterParameter(vDataSourceKey);
        }
        if (value == "root")
        {
            lstTreenode = GetFrstLoadTreeNodes(vDataSourceKey, vCategoryTree, vWhere, vstrMode, strCategoryData);
        }
        else
        {
            return NowTreesNodes(vDataSourceKey, vCategoryTree, vWhere, vstrMode, value, strCategoryData);
        }

        return lstTreenode;
    }

    /// <summary>
    /// 生成每一个节点参数
    /// </summary>
    /// <param name="refDataSourceKey"></param>
    /// <param name="strCategoryTree"></param>
    /// <param name="refWhere"></param>
    /// <param name="strMode"></param>
    /// <param name="nodevalue"></param>
    /// <returns></returns>
    private List<TreeNodeInfo> NowTreesNodes(string refDataSourceKey, string strCategoryTree, string refWhere,
        string strMode, string nodevalue,string vCategoryData
        )
    {
        if (strMode == "1.S")
        {
            return GetSingleTreeFrist(refDataSourceKey, strCategoryTree, refWhere, nodevalue);
        }
        else
        {
                return GetNowNodeListWhithLevel(refDataSourceKey, vCategoryData, strCategoryTree, refWhere, nodevalue);
        }
    }
    /// <summary>
    /// Fetches the whole tree DataSet on every expansion and keeps the rows that belong under
    /// parentid. Rows with a real parent match on the second and third ':' parts of parentid
    /// (IdParent and Depth). Rows with no parent, or with a parent missing from the table, attach
    /// under the left node whose code matches RelationCodeField.
    /// </summary>
    private List<TreeNodeInfo> GetNowNodeListWhithLevel(string vDataSourceKey, string vCategoryData, string vCategoryTree, string vWhere, string parentid)
    {
        string title = string.Empty;

        if (vDataSourceKey + string.Empty != string.Empty)
        {
            FilterInfo.FilterParameter(vDataSourceKey);
        }
        DataSet ds = refSetService.GetRefSelectListTreeDataSet(vDataSourceKey, vCategoryData, vCategoryTree, out title, string.Empty, vWhere);
        dtLeftTreeData = ds.Tables[0];
        dtRightTreeData = ds.Tables[1];

        string parentNode = parentid + string.Empty != string.Empty ? parentid.ToString() : string.Empty;
        string showName = string.Empty;
        TreeNodeInfo treeNode = null;
        List<TreeNodeInfo> nodeList = new List<TreeNodeInfo>();

        string parentNodeId = string.Empty;
        string nodeLevel = string.Empty;
        string parentNodeCode = string.Empty;

        // TCode is optional. When the column exists and a row's TCode is non-empty, the node text
        // becomes "TCode Text".
        bool tcodeExists = dtRightTreeData.Columns.Contains("TCode");
        foreach (DataRow rRight in dtRightTreeData.Rows)
        {
            // Deleted rows are skipped in both branches. A row whose IdParent equals its own ID is
            // treated like a row with no parent.
            if (rRight.RowState != DataRowState.Deleted && rRight["IdParent"] + string.Empty != string.Empty && rRight["IdParent"] + string.Empty != rRight["ID"] + string.Empty)
            {
                if (parentNode + string.Empty != string.Empty)
                {
                    if (parentNode.IndexOf(":") > 0)
                    {
                        parentNodeId = parentNode.Split(':')[1];
                        nodeLevel = parentNode.Split(':')[2];
                    }

                    // Matching on IdParent and Depth ignores letter case. parentid must start with
                    // the right table's name, so right-table children hang only under right-table
                    // nodes.
                    if (parentid.StartsWith(dtRightTreeData.TableName) && string.Compare(rRight["IdParent"].ToString(),parentNodeId, true) == 0&& string.Compare(rRight["Depth"].ToString(), nodeLevel, true)==0)
                    {
                        string strVal = rRight["Value"] + string.Empty != string.Empty ? rRight["Value"].ToString() : string.Empty;
                        string strText = rRight["Text"] + string.Empty != string.Empty ? rRight["Text"].ToString() : string.Empty;


                        showName = tcodeExists ? rRight["TCode"].ToString() : string.Empty;
                        string isEndNode = rRight["isEndNode"].ToString();
                        string valueID = rRight["ID"].ToString();

                        if(!string.IsNullOrEmpty(showName))
                        {
                            strText = showName + " " + strText;
                        }


                        treeNode = CreateNode_AddTableNameToNodeText(strText, false, strVal, dtRightTreeData.TableName, isEndNode, valueID);
                        treeNode.Attributes.Add("IsRightTree","true");
                        // An isEndNode of "0" makes the node expandable. Any other value,
                        // including empty, makes it a leaf.
                        if (isEndNode == "0")
                        {
                            treeNode.IsLeaf = false;
                        }
                        else
                        {
                            treeNode.IsLeaf = true;
                        }
                        nodeList.Add(treeNode);
                    }
                }
            }
            else
            {
                string pareNodeID = rRight["IdParent"] + string.Empty;
                if (rRight.RowState != DataRowState.Deleted && rRight["RelationCodeField"] + string.Empty != string.Empty)
                {
                    // A row counts as top-level when IdParent is empty or no row in the right
                    // table has that ID.
                    if(pareNodeID == string.Empty || dtRightTreeData.Select(" ID ='" + pareNodeID + "'").Length == 0)
                    {
                        if (parentNode + string.Empty != string.Empty)
                        {
                            parentNodeCode = parentNode;
                            if (parentNodeCode.IndexOf(":") > 0)
                            {
                                parentNodeCode = parentNodeCode.Split(':')[1];
                            }

                            if (parentid.StartsWith(dtLeftTreeData.TableName))
                            {
                                // Braces are removed before the second comparison, so a
                                // RelationCodeField of "{A1}" matches the parent value "Left:A1",
                                // whose code part is "A1".
                                if (string.Compare(rRight["RelationCodeField"].ToString(), parentNodeCode, true) == 0
                                    ||
                                    string.Compare(rRight["RelationCodeField"].ToString().Replace("{", string.Empty).Replace("}", string.Empty), parentNodeCode, true) == 0)
                                {
                                    string strVal = rRight["Value"] + string.Empty != string.Empty ? rRight["Value"].ToString() : string.Empty;
                                    string strText = rRight["Text"] + string.Empty != string.Empty ? rRight["Text"].ToString() : string.Empty;


                                    showName = tcodeExists ? rRight["TCode"].ToString() : string.Empty;
                                    string isEndNode = rRight["isEndNode"].ToString();
                                    string valueID = rRight["ID"].ToString();

                                    if (!string.IsNullOrEmpty(showName))
                                    {
                                        strText = showName + " " + strText;
                                    }

                                    treeNode = CreateNode_AddTableNameToNodeText(strText, false, strVal, dtRightTreeData.TableName, isEndNode, valueID);
                                    treeNode.Attributes.Add("IsRightTree", "true");
                                    if (isEndNode == "0")
                                    {
                                        treeNode.IsLeaf = false;
                                    }
                                    else
                                    {
                                        treeNode.IsLeaf = true;
                                    }
                                    nodeList.Add(treeNode);
                                }
                            }
                        }
                    }
                }
            }
        }

        return nodeList;
    }

    /// <summary>
    /// The node value is the table name, a ':' and the trimmed code, for example "Inv:001".
    /// IsEndNode and ValueID are stored as attributes for the client.
    /// </summary>
    private TreeNodeInfo CreateNode_AddTableNameToNodeText(string strName, bool expanded, string strCode, string strTableName, string strIsEndNode, string strID)
    {
        TreeNodeInfo treeNode = new TreeNodeInfo();

        treeNode.Text = strName;
        treeNode.Value = strTableName + ":" + strCode.Trim();
        treeNode.Attributes.Add("IsEndNode", strIsEndNode);
        treeNode.Attributes.Add("ValueID",strID);

        return treeNode;
    }
    /// <summary>
    /// 初次加载节点生成方法
    /// </summary>
    /// <param name="vDataSourceKey"></param>
    /// <param name="vCategoryTree"></param>
    /// <param name="vWhere"></param>
    /// <param name="vstrMode"></param>
    /// <returns></returns>
    private List<TreeNodeInfo> GetFrstLoadTreeNodes(string vDataSourceKey, string vCategoryTree, string vWhere, string vstrMode, string vCategoryData)
    {
        
        if (vDataSourceKey + string.Empty != string.Empty)
        {
            FilterInfo.FilterParameter(vDataSourceKey);
        }
        if (vstrMode == "1.S")
        {
            return GetSingleTreeFrist(vDataSourceKey, vCategoryTree, vWhere,string.Empty);
        }
        else
        {
            return GetMultiTreeFrist(vDataSourceKey, vCategoryData, vCategoryTree, vWhere);
        }
    }



    #region Single Mode

    /// <summary>
    /// For RefMarketingOrganDTO only the text between the first and second ':' of the where text is
    /// kept: "a:b:c" gives "b", and text without ':' throws. A parent id such as "x:y" is cut to
    /// "x" before the query.
    /// </summary>
    private List<TreeNodeInfo> GetSingleTreeFrist(string dskey, string ctree, string rwhere,string id)
    {
        List<TreeNodeInfo> lstTreenode = new List<TreeNodeInfo>();
        string title = string.Empty;
        if(dskey == "RefMarketingOrganDTO")
        {
            rwhere=rwhere.Split(':')[1];
        }
        if(id.IndexOf(":")>0)
        {
            id = id.Split(':')[0];
        }
        DataTable dt = refSetService.GetRefSelectListTreeTable(dskey, ctree, out title, rwhere,id).DataTable;
        if (dt != null && dt.Rows.Count > 0)
        {
            TreeNodeInfo treeNode;
            bool tcodeExists = dt.Columns.Contains("TCode");
            foreach (DataRow d in dt.Rows)
            {
                treeNode = new TreeNodeInfo();
                // With a TCode column the text is "TCode", a tab, then "Text". The fengefu
                // attribute carries the same tab, and strName repeats the final text.
                treeNode.Text = tcodeExists ? string.Format("{0}\t{1}", d["TCode"].ToString(), d["Text"].ToString()) : d["Text"].ToString();
                treeNode.Value = d["Value"].ToString();
                string isEndNode = d["IsEndNode"].ToString();
                if (isEndNode == "0")
                {
                    treeNode.IsLeaf = false;
                }
                else
                {
                    treeNode.IsLeaf = true;
                }

                treeNode.Attributes.Add("ValueID", d["ID"].ToString());
                treeNode.Attributes.Add("fengefu", "\t");
                treeNode.Attributes.Add("strName", treeNode.Text);
                treeNode.Attributes.Add("TCode", tcodeExists ? d["TCode"].ToString() : string.Empty);
                lstTreenode.Add(treeNode);
            }
        }
        return lstTreenode;
    }
    #endregion

    #region Mulit Mode

    /// <summary>
    /// Stores both DataSet tables in the fields but builds nodes only from the left table.
    /// </summary>
    private List<TreeNodeInfo> GetMultiTreeFrist(string vDataSourceKey, string vCategoryData, 
        string vCategoryTree,string vWhere)
    {
        List<TreeNodeInfo> list;
        string title = string.Empty;
        if (vDataSourceKey + string.Empty != string.Empty)
        {
            FilterInfo.FilterParameter(vDataSourceKey);
        }

        DataSet ds = refSetService.GetRefSelectListTreeDataSet(vDataSourceKey, vCategoryData, vCategoryTree,
            out title, string.Empty, vWhere);
        dtLeftTreeData = ds.Tables[0];
        dtRightTreeData = ds.Tables[1];
        list = GenerateTreeView(dtLeftTreeData, title, true);
        return list;
    }

    /// <summary>
    /// Every node is non-leaf and marked IsLeftTree, with value "TableName:Value". With TCode "01"
    /// and Text "Raw", the text is built as "01", a tab, "Raw", and then prefixed again, giving "01
    /// 01", a tab, "Raw".
    /// </summary>
    private List<TreeNodeInfo> GenerateTreeView(DataTable dt, string strTreeTitle, bool blnAddData)
    {
        List<TreeNodeInfo> lstTreenode = new List<TreeNodeInfo>();
        TreeNodeInfo treeNode = null;
        string strVal = string.Empty;
        string strText = string.Empty;
        string showName = string.Empty;
        if (dt != null && dt.Rows.Count > 0)
        {
            bool tcodeExists = dt.Columns.Contains("TCode");
            foreach (DataRow d in dt.Rows)
            {
                if (tcodeExists)
                {
                    strText = string.Format("{0}\t{1}", d["TCode"].ToString(), d["Text"].ToString()); //编码 名称
                }
                else
                {
                    strText = d["Text"] + string.Empty != string.Empty ? d["Text"].ToString() : string.Empty;
                }
                strVal = d["Value"] + string.Empty != string.Empty ? d["Value"].ToString() : string.Empty;

                string valueID = d["ID"].ToString();

                if (tcodeExists)
                {
                    showName = d["TCode"].ToString();
                    strText = showName + " " + strText;
                }

                treeNode = new TreeNodeInfo();
                treeNode.Text = strText.Trim();
                treeNode.Value = dt.TableName + ":" + strVal.Trim();
                treeNode.IsLeaf = false;
                treeNode.Attributes.Add("IsLeftTree", "true");
                treeNode.Attributes.Add("ValueID", valueID);
                treeNode.Attributes.Add("fengefu", "\t");
                treeNode.Attributes.Add("strName", treeNode.Text);
                if (tcodeExists)
                {
                    treeNode.Attributes.Add("TCode", d["TCode"].ToString());
                }

                lstTreenode.Add(treeNode);
            }
        }
        return lstTreenode;
    }
    #endregion
    /// <summary>
    /// Called once per request in Page_Load. It appends RefShowField to DefaultSearchFields, so a
    /// second call would append it again. RefText has its single quotes doubled: "O'Neil" becomes
    /// "shorthand#CODE#NAME,O''Neil".
    /// </summary>
    private DataParas GetDataParas()
    {
        DataParas paras = new DataParas();
        paras.DataSourceKey = RefDataSourceKey;
        paras.CategoryData = strCategoryData;
        paras.CategoryTree = strCategoryTree;
        paras.UserId = CurrentUserID;
        paras.menuCode = menuCode;
        paras.ColumnKey = strColumnSetKey;
        paras.MustShowField = RefMustShowField;
        paras.CodeFilterValue = string.Empty;

        if (!string.IsNullOrEmpty(RefShowField))
        {
            DefaultSearchFields = DefaultSearchFields + "#" + RefShowField;
        }

        // BOMDTO with the refBomDtoByMatch column set also searches Version. InventoryDTO with
        // RefInventoryDTO searches DefaultBarCode only when no RefShowField was appended.
        if (strCategoryData == "BOMDTO" && strColumnSetKey == "refBomDtoByMatch")
        {
            paras.RefControlText = DefaultSearchFields + "#Version" + "," + RefText.Replace("'", "''");
        }
        else if (strCategoryData == "InventoryDTO" && strColumnSetKey == "RefInventoryDTO" && DefaultSearchFields == "shorthand#CODE#NAME")
        {
            paras.RefControlText = DefaultSearchFields + "#DefaultBarCode" + "," + RefText.Replace("'", "''");
        }
        else
        {
            paras.RefControlText = DefaultSearchFields + "," + RefText.Replace("'", "''");
        }
        paras.Where = RefWhere;
        paras.IsLoadAll = false;
        paras.IsSelectGrid = true;
        paras.CurrentPage = 0;
        // The RefCurrentStockDTO column set always pages by 22, ignoring the PageSize query value.
        paras.PageSize = strColumnSetKey == "RefCurrentStockDTO" ? 22 : PageSize;
        paras.IsFirst = true;
        paras.DBAccount = string.Empty;
        paras.Search = null;
        paras.CustomDefined = RefDataSourceSql;
        paras.Mode = strMode;
        paras.BussCode = RefBussCode;
        paras.OnlyDisplayEndNode = RefPopOnlyDisplayEndNode;
        // On postback the check box keeps its posted state, so the disabled-rows choice carries
        // into the next bind.
        paras.IncludeDisabled = cbDisabled.Checked;
        paras.MidNodeAsOpe = RefPopMidNodeAsOpe;
        if (!string.IsNullOrWhiteSpace(strRefExControlCValue))
        {
            paras.ExtendControlWhere = ParseExtendControlWhere(strRefExControlCValue);
        }
        return paras;
    }

    /// <summary>
    /// SetGridColumns configures the grid columns before the query runs. For
    /// RefMultiCompanyClassMapDTO, codes are left-padded to six digits: "42" becomes "000042", and
    /// longer codes are left unchanged.
    /// </summary>
    private void BindGrid(DataParas paras)
    {
        blnAddedColumn = ColumnSetHelp.SetGridColumns(sgRefSelect, CurrentUserID,
            strCategoryData, strColumnSetKey, RefMustShowField, string.Empty, RefBussCode);

        UFTable ut = refSetService.GetRefGridTable(paras);

        if (paras.DataSourceKey.Equals("RefMultiCompanyClassMapDTO", StringComparison.OrdinalIgnoreCase))
        {
            foreach (DataRow r in ut.DataTable.Rows)
            {
                string code = r["Code"].ToString();
                string fillCode = code.PadLeft(6, '0');
                r["Code"] = fillCode;
            }
        }

        // Column renaming happens before the type list is built, so RealFieldType already shows
        // Code, Name, ID and any copied columns.
        var dtoInfo = GetDTOInfoByName(paras.CategoryData, paras.DBAccount);
        ChangeColumnName(ref ut, dtoInfo);

        StringBuilder sb = new StringBuilder();
        sb.Append("[");
        List<string> jsonItems = new List<string>();
        foreach (DataColumn column in ut.DataTable.Columns)
        {
            // Builds a single-quoted list of name/type pairs with "_" turned into ".": a string
            // column "Unit_Name" gives {'Unit.Name':'String'}.
            jsonItems.Add("{'" + column.ColumnName.Replace("_", ".") + "':'" + column.DataType.Name + "'}");
        }
        sb.Append(string.Join(",", jsonItems));
        sb.Append("]");
        RealFieldType.Value = sb.ToString();

        sgRefSelect.PageCount = ut.PagePara.TotalPageNum;
        // The grid keeps its own page size when the service reports zero or less.
        if(ut.PagePara.PerPageSize>0)
        {
            sgRefSelect.PageSize = ut.PagePara.PerPageSize;
        }
        TotalCount = ut.PagePara.TotalCount;

        sgRefSelect.DataSource = ut.DataTable;
        sgRefSelect.DataBind();
    }

    /// <summary>
    /// Looks up the DTO dictionary entry whose CodeField and NameField ChangeColumnName uses.
    /// Exceptions from the lookup are rethrown.
    /// </summary>
    private DTOInfo GetDTOInfoByName(string strCategoryData, string strDBAccount)
    {
        try
        {
            var service = Ufida.T.EAP.Aop.ServiceFactory.getService() as Ufida.T.EAP.Interface.IDTODictService;
            return service.getDtoByName(strCategoryData, strDBAccount);
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Renames the column matching CodeField to "Code", the one matching NameField to "Name", and
    /// any "id" column to "ID", all ignoring case. Original Code and Name column names that differ
    /// are recorded for CloneSourceColumnData. The "id" test already ignores case, so ID columns
    /// are only renamed, never copied. With a null dtoInfo nothing changes.
    /// </summary>
    private void ChangeColumnName(ref UFTable ut, DTOInfo dtoInfo)
    {
        Dictionary<string, string> columnNameMap = new Dictionary<string, string>();
        if (dtoInfo != null)
        {
            string columnName;
            foreach (DataColumn c in ut.DataTable.Columns)
            {
                columnName = string.Empty;
                if (c.ColumnName + string.Empty != string.Empty)
                {
                    columnName = c.ColumnName;
                }

                if (string.Compare(columnName, dtoInfo.CodeField, true) == 0)
                {
                    if (!string.Equals(columnName, "Code", StringComparison.OrdinalIgnoreCase))
                    {
                        columnNameMap["Code"] = c.ColumnName;
                    }
                    c.ColumnName = "Code";
                }
                if (string.Compare(columnName, dtoInfo.NameField, true) == 0)
                {
                    if (!string.Equals(columnName, "Name", StringComparison.OrdinalIgnoreCase))
                    {
                        columnNameMap["Name"] = c.ColumnName;
                    }
                    c.ColumnName = "Name";
                }
                if (string.Compare(columnName, "id", true) == 0)
                {
                    if (!string.Equals(columnName, "ID", StringComparison.OrdinalIgnoreCase))
                    {
                        columnNameMap["ID"] = c.ColumnName;
                    }
                    c.ColumnName = "ID";
                }
            }
        }

        CloneSourceColumnData(columnNameMap, ut);
    }

    /// <summary>
    /// For each recorded rename, the values are read from the new name and a column under the
    /// original name is added with the same values. For example, "cInvCode" renamed to "Code" gets
    /// a copy back. Columns.Add(name) creates a string column, so the copies hold string values.
    /// </summary>
    private void CloneSourceColumnData(Dictionary<string, string> columnNameMap, UFTable ut)
    {
        foreach (var item in columnNameMap)
        {
            var temp = ut.DataTable.AsEnumerable().Select(c => c.Field<object>(item.Key)).ToList();
            ut.DataTable.Columns.Add(item.Value);
            for (int i = 0; i < temp.Count; i++)
            {
                DataRow row = ut.DataTable.Rows[i];
                row[item.Value] = temp[i];
            }
        }
    }

    public int FilterRow
    {
        get
        {
            return _filterRow;
        }
        set
        {
            _filterRow = value;
        }
    }
    /// <summary>
    /// Selection mode follows refIsMultiMode. The disabled-rows cell is shown when
    /// refPopDisplayIncludeStop is set, but a RefWhere containing ":disabled=0" hides it again,
    /// because that test runs second.
    /// </summary>
    private void SetGridStyle()
    {
        sgRefSelect.RowHeaderVisible = true;
        sgRefSelect.StatusBarVisible = false;
        sgRefSelect.ColumnMovable = true;
        sgRefSelect.ColumnSizeable = true;
        sgRefSelect.OnColumnResize = "RefColumnResize";
        sgRefSelect.OnColumnMove = "RefColumnMove";
        sgRefSelect.EnableViewState = false;
        sgRefSelect.Attributes["isAutoInitFreeItems"] = "0";
        sgRefSelect.AllowSorting = true;
        if (RefIsMultiMode)
        {
            sgRefSelect.SelectionMode = Smart.Web.UI.WebControls.SelectionMode.Multiple;
        }
        else
        {
            sgRefSelect.SelectionMode = Smart.Web.UI.WebControls.SelectionMode.Single;
        }
        sgRefSelect.ShowRowCheckBox = false;

        if (TQueryStringBool("ShowRowCheckBox", false))
        {
            sgRefSelect.ShowRowCheckBox = true;
        }

        if (RefPopDisplayIncludeStop)
        {
            tdDisabled.Visible = true;
        }
        if (RefWhere.Contains(":disabled=0"))
        {
            tdDisabled.Visible = false;
        }

        sgRefSelect.AllowLoadOnDemand = true;

        // Load-on-demand calls the client function myLazyLoad for data-source grids and
        // myLazyLoadBySqlClause for custom SQL.
        if (RefDataSourceSql == string.Empty)
        {
            sgRefSelect.OnLoadOnDemand = "myLazyLoad";
        }
        else
        {
            sgRefSelect.OnLoadOnDemand = "myLazyLoadBySqlClause";
        }

        if (string.IsNullOrEmpty(RefCanEditColumn))
        {
            sgRefSelect.ReadOnly = true;
        }
        else
        {
            // Each listed column that exists is replaced, at the same index, by a Decimal
            // NumTextColumn whose MLength is precision plus 9: precision 18 gives 27. Any column
            // whose name occurs anywhere in the RefCanEditColumn text stays editable, and all
            // other columns become read-only.
            sgRefSelect.ReadOnly = false;
            string[] editableArray = RefCanEditColumn.Split(',');
            foreach (var columnName in editableArray)
            {
                var column = sgRefSelect.Columns.FromColumnName(columnName);
                if (column != null)
                {
                    column.ReadOnly = false;
                    NumTextColumn ntc = new NumTextColumn(column.ColumnName, column.HeaderText);
                    ntc.Scale = column.Scale;
                    ntc.Precision = (int)column.Precision;
                    ntc.DataType = column.DataType;
                    ntc.FieldType = "Decimal";
                    ntc.MLength = ntc.Precision + 9;
                    int index = sgRefSelect.Columns.IndexOf(column);
                    sgRefSelect.Columns.RemoveAt(index);
                    sgRefSelect.Columns.AddAt(index, ntc);
                }
            }

            foreach (Smart.Web.UI.WebControls.SmartGridColumn column in sgRefSelect.Columns)
            {
                if (!RefCanEditColumn.Contains(column.ColumnName))
                {
                    column.ReadOnly = true;
                }
            }
        }

        sgRefSelect.OnRowDblClicked = "onRowDblClick";
        sgRefSelect.OnRowReturnKeyStroked = "onMyRetrunKeyStroked";
        sgRefSelect.ColumnSizeable = true;
    }


    /// <summary>
    /// Builds the search-column options in three cases: no custom SQL, custom SQL with
    /// LoadEapRefData, and custom SQL without it. Only the configured cases start with an empty
    /// option whose Id is DefaultSearchFields, which the client uses as the default search.
    /// </summary>
    private void BindFilter()
    {

        if (RefDataSourceSql == string.Empty)
        {
            if (blnAddedColumn)
            {
                UFTable ut = columnSetService.GetRefCurrentSearchColumnsTable(strCategoryData, strColumnSetKey,
                CurrentUserID, string.Empty, RefBussCode, RefPopScreenSearchFields);
                // Only the first field ending in "Disabled" is removed, even if several match.
                DataRow[] rows = ut.DataTable.Select("Field like '%Disabled'");
                if (rows != null && rows.Length > 0)
                {
                    ut.DataTable.Rows.Remove(ut.DataTable.Select("Field like '%Disabled'")[0]);
                }

                dpSearchColumnName.EnumItems = new List<EnumItem>();
                string filterList = string.Empty;
                foreach (DataRow r in ut.DataTable.Rows)
                {
                    EnumItem enumItem = new EnumItem();
                    enumItem.Name = r["Caption"].ToString();
                    enumItem.Id = r["Field"].ToString();

                    // For RefInventoryDTO the four quantity fields are left out of the search
                    // list. Every other field records "Fieldtype:Precision", for example
                    // "Decimal:2", as an extended attribute.
                    if (strColumnSetKey == "RefInventoryDTO" && (enumItem.Id == "Quantity" || enumItem.Id == "ATPQuantity" || enumItem.Id == "DesATPQuantity" || enumItem.Id == "DesQuantity"))
                    {
                    }
                    else
                    {
                        dpSearchColumnName.AddExtendAttribute(enumItem.Id, r["Fieldtype"].ToString() + ":" + r["Precision"].ToString());
                        dpSearchColumnName.EnumItems.Add(enumItem);
                    }
                }       
                dpSearchColumnName.OnRefChanged = "BianHua";

                EnumItem enumItemNo = new EnumItem();
                enumItemNo.Name = string.Empty;
                enumItemNo.Id = DefaultSearchFields;
                dpSearchColumnName.EnumItems.Insert(0, enumItemNo);
            }
            else
            {
                // When SetGridColumns added no columns, only fixed CODE and NAME options are added
                // to the existing item list, with no empty first option.
                EnumItem enumCode = new EnumItem();
                enumCode.Name = "CODE";
                enumCode.Id = "Code";

                EnumItem enumName = new EnumItem();
                enumName.Name = "NAME";
                enumName.Id = "Name";

                dpSearchColumnName.EnumItems.Add(enumCode);
                dpSearchColumnName.EnumItems.Add(enumName);
            }
            return;
        }

        if (LoadEapRefData + string.Empty != string.Empty)
        {
            UFTable ut = columnSetService.GetRefCurrentSearchColumnsTable(strCategoryData, strColumnSetKey,
            CurrentUserID, string.Empty, RefBussCode, RefPopScreenSearchFields);
            // Each of the four quantity fields is removed at most once, if present.
            if (ut.DataTable.Select("Field = 'Quantity'").Length > 0)
            {
                ut.DataTable.Rows.Remove(ut.DataTable.Select("Field = 'Quantity'")[0]);
            }
            if (ut.DataTable.Select("Field = 'currentQuantity'").Length > 0)
            {
                ut.DataTable.Rows.Remove(ut.DataTable.Select("Field = 'currentQuantity'")[0]);
            }
            if (ut.DataTable.Select("Field = 'DesATPQuantity'").Length > 0)
            {
                ut.DataTable.Rows.Remove(ut.DataTable.Select("Field = 'DesATPQuantity'")[0]);
            }
            if (ut.DataTable.Select("Field = 'DesQuantity'").Length > 0)
            {
                ut.DataTable.Rows.Remove(ut.DataTable.Select("Field = 'DesQuantity'")[0]);
            }

            dpSearchColumnName.EnumItems = new List<EnumItem>();
            foreach (DataRow r in ut.DataTable.Rows)
            {
                EnumItem enumItem = new EnumItem();
                enumItem.Name = r["Caption"].ToString();
                enumItem.Id = r["Field"].ToString();

                dpSearchColumnName.EnumItems.Add(enumItem);

            }

            // The empty default option is inserted after DataBind.
            dpSearchColumnName.DataBind();

            EnumItem enumItemNo = new EnumItem();
            enumItemNo.Name = string.Empty;
            enumItemNo.Id = DefaultSearchFields;
            dpSearchColumnName.EnumItems.Insert(0, enumItemNo);
        }
        else
        {
            // Plain custom SQL hides the add and column-setting buttons and offers only CODE and
            // NAME after the empty option.
            this.btnAdd.Visible = false;
            this.btnColumnSet.Visible = false;
            EnumItem enumItemCode = new EnumItem();
            enumItemCode.Name = "CODE";
            enumItemCode.Id = "Code";
            EnumItem enumItemName = new EnumItem();
            enumItemName.Name = "NAME";
            enumItemName.Id = "Name";
            dpSearchColumnName.EnumItems.Add(enumItemCode);
            dpSearchColumnName.EnumItems.Add(enumItemName);
            EnumItem enumItemNo = new EnumItem();
            enumItemNo.Name = string.Empty;
            enumItemNo.Id = DefaultSearchFields;
            dpSearchColumnName.EnumItems.Insert(0, enumItemNo);
        }
    }


    /// <summary>
    /// With the tree hidden, the grid and the paging div are widened to 735 pixels and the splitter
    /// image is hidden.
    /// </summary>
    private void HideTreeView()
    {
        tdTree.Visible = false;
        tbTreeContainer.Visible = false;
        sgRefSelect.Width = System.Web.UI.WebControls.Unit.Pixel(735);
        divPageItem.Style.Add(HtmlTextWriterStyle.Width, "735px");
        imgSplit.Visible = false;

    }

    private void RegisterScript()
    {
        string strTableName = string.Empty;
        // A configured URL such as "page.aspx#Table" is split into the URL part and a table name,
        // which is sent as the sixteenth value.
        if (strBaseArchiveUrl != null && strBaseArchiveUrl + string.Empty != string.Empty && strBaseArchiveUrl.IndexOf('#') >= 0)
        {
            strTableName = strBaseArchiveUrl.Split('#')[1];
            strBaseArchiveUrl = strBaseArchiveUrl.Split('#')[0];
        }
        // The add parameter is appended whenever it is not null, so an empty value still adds "&".
        if (RefAddParam != null)
        {
            strBaseArchiveUrl = strBaseArchiveUrl + "&" + RefAddParam;
        }

        // Every value is followed by "$_$", including the last one, and the fourth value is always
        // empty. The client reads the values by position, so adding or moving one shifts all later
        // positions.
        string sep = "$_$";

        StringBuilder sb = new StringBuilder();
        sb.Append(strCategoryData);
        sb.Append(sep);
        sb.Append(strCategoryTree);
        sb.Append(sep);
        sb.Append(strColumnSetKey);
        sb.Append(sep);
        sb.Append(string.Empty);
        sb.Append(sep);
        sb.Append(blnAddedColumn ? "true" : "false");
        sb.Append(sep);
        sb.Append(sgRefSelect.PageCount.ToString());
        sb.Append(sep);
        // Single quotes become double quotes and each backslash is doubled: "a'b\c" becomes
        // "a\"b\\c".
        sb.Append(RefText.Replace("'", "\"").Replace("\\" , "\\\\").ToString());
        sb.Append(sep);
        sb.Append(TotalCount.ToString());
        sb.Append(sep);
        sb.Append(dpSearchColumnName.ClientID);
        sb.Append(sep);
        sb.Append(RefWhere.Replace("'", "\""));
        sb.Append(sep);
        sb.Append(divPageItem.ClientID);
        sb.Append(sep);
        sb.Append(strBaseArchiveUrl);
        sb.Append(sep);
        sb.Append((RefDataSourceSql != string.Empty).ToString());
        sb.Append(sep);
        sb.Append(RefDataSourceKey);
        sb.Append(sep);
        sb.Append(strMode);
        sb.Append(sep);
        sb.Append(strTableName);
        sb.Append(sep);
        sb.Append(RefBussCode);
        sb.Append(sep);
        sb.Append(RefMaxCount.ToString());
        sb.Append(sep);
        sb.Append(PageSize.ToString());
        sb.Append(sep);
        sb.Append(RefPopOnlyDisplayEndNode.ToString());
        sb.Append(sep);
        sb.Append(RefPopMidNodeAsOpe.ToString());
        sb.Append(sep);
        sb.Append(stsRootName);
        sb.Append(sep);
        sb.Append(RefTreeWhere.Replace("'", "\""));
        sb.Append(sep);

        ArrRefSetData.Value = sb.ToString();

        // For data-source grids the configured URL must map to an existing file under "../". For
        // example, "x/y.aspx?a=1" is checked as "../x/y.aspx". When it does not, errorInfo
        // receives a message naming the data source key.
        if (RefDataSourceSql == string.Empty)
        {
            string error = string.Empty;
            if (string.IsNullOrEmpty(strBaseArchiveUrl) || !ExistCurrentPage(Path.Combine("../", strBaseArchiveUrl)))
            {
                error = "在Eap_RefSet表中配置的BaseArchiveUrl字段值不能为NULL, 且必须为有效的*.aspx页面路径![对应的DataSourceKey=\"" + RefDataSourceKey + "\"]";
            }
            errorInfo.Value = error;
        }

        // The tree cell id is sent wrapped in single quotes, while the two spacing-cell ids are
        // sent bare. A hidden cell sends "''" in all three cases.
        TdTreeControl.Value = tdTree.Visible ? "'" + tdTree.ClientID + "'" : "''";
        TdContinueSelectLeftSpaceControl.Value = tdContinueSelectLeftSpace.Visible ? tdContinueSelectLeftSpace.ClientID : "''";
        TdButtonOKCancelSpaceControl.Value = tdButtonOKCancelSpace.Visible ? tdButtonOKCancelSpace.ClientID : "''";
        DisabledControl.Value = tdDisabled.Visible ? cbDisabled.ClientID : string.Empty;
        IsReturnXmlFormat.Value = RefPopXml.ToString();
        IsAutoClose.Value = RefPopAutoClose.ToString();

        // When the request carries a PowerRequest key, its stored keys and values are sent so that
        // client calls can send them again.
        string powerRequestKey = PowerRequest.GetPowerRequestKey(this.Page);
        if (!string.IsNullOrEmpty(powerRequestKey))
        {
            IsSessionRequest.Value = "true";
            SessionArrayURLKeys.Value = PowerRequest.GetPowerRequestDicKeysString(this.Page);
            SessionArrayURLValues.Value = PowerRequest.GetPowerRequestDicValuesString(this.Page);
        }

        ExControlAllowRecord.Value = strRefExControlAllowRecord;
        ExControlCValue.Value = strRefExControlCValue;

        // The client tree is initialised only in tree modes with the category tree visible.
        if (strMode != "3" && RefCategoryTreeVisible)
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "initTree", "initTree();", true);
        }
    }

    /// <summary>
    /// 设置控件焦点
    /// </summary>
    public static void setFocus(Control ctl)
    {
        if (ctl.Page != null)
        {
            string focusScript = "document.getElementById('{0}').focus();";
            ctl.Page.ClientScript.RegisterStartupScript(ctl.GetType(), "setfocus", string.Format(focusScript, ctl.ClientID), true);
        }
    }

    /// <summary>
    /// The load-all button is always hidden. The data source name sets the page title first, and
    /// RefPageTitle, when given, replaces it.
    /// </summary>
    private void HandleButtons()
    {
        btnAllLoad.Visible = false;

        setFocus(this.btnOK);

        if (!RefAddButtonVisible)
        {
            btnAdd.Visible = false;
        }
        if (!RefEditButtonVisible)
        {
            btnEdit.Visible = false;
        }
        if (!RefContinuumSelectButtonVisible)
        {
            btnSelect.Visible = false;
            tdContinueSelect.Style.Add(HtmlTextWriterStyle.Width, "80px");
        }

        if (!String.IsNullOrEmpty(strDataSourceName))
        {
            this.Page.Header.Title = strDataSourceName;
        }

        if (!String.IsNullOrEmpty(RefPageTitle))
        {
            this.Page.Header.Title = RefPageTitle;
        }
    }

    /// <summary>
    /// Drops any query string, maps the virtual path to a physical one and checks that the file
    /// exists.
    /// </summary>
    private bool ExistCurrentPage(string strPagePath)
    {
        bool boolean = true;
        if (strPagePath.IndexOf("?") >= 0)
        {
            strPagePath = strPagePath.Substring(0, strPagePath.IndexOf("?"));
        }
        string strPhysicalFilePath = Server.MapPath(strPagePath);
        if (!File.Exists(strPhysicalFilePath))
        {
            boolean = false;
        }

        return boolean;
    }

    #region RefSearchDlg.aspx\RefSearchDlg.aspx.cs
    /// <summary>
    /// Uses the shared BaseUtil.NewBase64Decode decoder, passing the optional encoding through
    /// unchanged.
    /// </summary>
    private static string Decode(string para, System.Text.Encoding encoding = null)
    {
        return Ufida.T.BAP.Base.Util.BaseUtil.NewBase64Decode(para, encoding);
    }
    /// <summary>
    /// DisplayType from the configuration, or -1 when absent. A value of 1 selects tree display in
    /// Page_Load.
    /// </summary>
    private int intDisplay = -1;
    /// <summary>
    /// Tree root caption, set in Page_Load's tree branch and sent as the twenty-second settings
    /// value.
    /// </summary>
    private string stsRootName = string.Empty;

    #region 启用数据一键加载（[AjaxMethod(HttpSessionStateRequirement.None)]”1万条数据，一次性查询完毕）
    /// <summary>
    /// Checks the login, forces the database account to empty, then resolves the SQL clause and the
    /// where text as presets or decoded text. For CurrentStockDTO with end-code values, an
    /// inventory-class filter is added before any " order " part. "where" anywhere in the clause,
    /// ignoring case, makes it start with " and " instead of " where ".
    /// </summary>
    [AjaxMethod(HttpSessionStateRequirement.None)]
    public string GetXmlDataFromCustomQueryClause(string strSqlClause, string strText, string strWhere, string strSearch, int page, int pageSize, bool blnLoadAll, string strDBAccount, string strCategoryData, string strEndCodeValues)
    {
        CheckUser();
        strDBAccount = string.Empty;

        strSqlClause = Unescape(strSqlClause);
        if (IsPresetCode(strSqlClause))
        {
            string key = GetPresetKey(strSqlClause);
            string sqlclause = refListService.ParseWhere(key);
            if (!string.IsNullOrEmpty(sqlclause))
            {
                strSqlClause = sqlclause;
            }
        }
        else
        {
            strSqlClause = Decode(strSqlClause);
        }
        strWhere = Unescape(strWhere);
        if (IsPresetCode(strWhere))
        {
            string key = GetPresetKey(strWhere);
            string where = refListService.ParseWhere(key);
            if (!string.IsNullOrEmpty(where))
            {
                strWhere = where;
            }
        }
        else
        {
            strWhere = Decode(strWhere);
        }
        if (strCategoryData == "CurrentStockDTO" && !string.IsNullOrEmpty(strSqlClause))
        {
            if (strSqlClause.ToString().ToLower().IndexOf(" order ") == -1)
            {
                if (!string.IsNullOrEmpty(strEndCodeValues))
                {
                    if (strSqlClause.ToLower().IndexOf("where") == -1)
                    {
                        string strPath = " where inventoryclassdto.id in (select idson from aa_parentinventoryclass where idparent='{0}')";
                        strSqlClause += string.Format(strPath, strEndCodeValues.Replace("'", "''"));
                    }
                    else
                    {
                        string strPath = " and inventoryclassdto.id in (select idson from aa_parentinventoryclass where idparent='{0}')";
                        strSqlClause += string.Format(strPath, strEndCodeValues.Replace("'", "''"));
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(strEndCodeValues))
                {
                    // The clause is split at " order ": the head keeps the space before "order",
                    // the filter is appended, and the " order by ..." tail is re-appended. For
                    // example, "select * from t order by code" becomes "select * from t ", then
                    // the filter, then " order by code".
                    int intIndex = strSqlClause.ToString().ToLower().IndexOf(" order ");
                    string strOrderBy = strSqlClause.ToString().Substring(intIndex, strSqlClause.ToString().Length - intIndex);
                    strSqlClause = strSqlClause.ToString().Substring(0, intIndex + 1);
                    if (strSqlClause.ToLower().IndexOf("where") == -1)
                    {
                        string strPath = " where inventoryclassdto.id in (select idson from aa_parentinventoryclass where idparent='{0}')";
                        strSqlClause += string.Format(strPath, strEndCodeValues.Replace("'", "''"));
                    }
                    else
                    {
                        string strPath = " and inventoryclassdto.id in (select idson from aa_parentinventoryclass where idparent='{0}')";
                        strSqlClause += string.Format(strPath, strEndCodeValues.Replace("'", "''"));
                    }
                    strSqlClause += strOrderBy;
                }
            }
        }

        return refSetService.GetXmlDataFromCustomQueryClause(strSqlClause, strText, strWhere, strSearch, page, pageSize, blnLoadAll, strDBAccount);
    }
    [AjaxMethod(HttpSessionStateRequirement.ReadOnly)]
    public string GetRefPageBaseQuantityPlugin()
    {
        // Returns "1" only when the session value's text is "1". A missing or different value
        // returns "0".
        var val = TPContext.Current.Session["InventoryQuantityPlugin"];
        if (val != null)
        {
            if (val.ToString() == "1")
            {
                return "1";
            }
            else
            {
                return "0";
            }
        }
        else
        {
            return "0";
        }
    }
    [AjaxMethod(HttpSessionStateRequirement.None)]
    public void SetRefPageBaseQuantityPlugin(bool val)
    {
        // Stores "1" for true and "0" for false, the two values GetRefPageBaseQuantityPlugin
        // distinguishes.
        if (val == true)
        {
            TPContext.Current.Session["InventoryQuantityPlugin"] = "1";
        }
        else
        {
            TPContext.Current.Session["InventoryQuantityPlugin"] = "0";
        }
    }
    #endregion

    /// <summary>
    /// 刷新Grid
    /// </summary>
    /// <param name="strDataSourceKey"></param>
    /// <param name="strCategoryData"></param>
    /// <param name="strCategoryTree"></param>
    /// <param name="refColumnKey"></param>
    /// <param name="strMustShowField"></param>
    /// <param name="strCode"></param>
    /// <param name="strRefText"></param>
    /// <param name="strWhere"></param>
    /// <param name="blnLoadAll"></param>
    /// <param name="page"></param>
    /// <param name="pageSize"></param>
    /// <param name="blnIsFirst"></param>
    /// <param name="strDBAccount"></param>
    /// <param name="strSearch"></param>
    /// <param name="strMode"></param>
    /// <param name="strEndCodeValues"></param>
    /// <param name="strBussCode"></param>
    /// <param name="strDisabledControlVale"></param>
    /// <param name="strRefPopOnlyDisplayEndNode"></param>
    /// <param name="blnRefPopMidNodeAsOpe"></param>
    /// <param name="menuCode"></param>
    /// <returns></returns>
    [AjaxMethod(HttpSessionStateRequirement.None)]
    public string GetCategoryData(string strDataSourceKey, string strCategoryData, string strCategoryTree, string refColumnKey, string strMustShowField, string strCode, string strRefText, string strWhere, bool blnLoadAll, int page, int pageSize, bool blnIsFirst, string strDBAccount, string strSearch, string strMode, string strEndCodeValues, string strBussCode, string strDisabledControlVale, string strRefPopOnlyDisplayEndNode, bool blnRefPopMidNodeAsOpe, string menuCode
        ,Dictionary<string,string> dic)
    {
        strWhere = Unescape(strWhere);
        if (IsPresetCode(strWhere))
        {
            string key = GetPresetKey(strWhere);
            string sqlclause = refListService.ParseWhere(key);
            if (!string.IsNullOrEmpty(sqlclause))
            {
                strWhere = sqlclause;
            }
        }
        else
        {
            strWhere = Decode(strWhere);
        }
        DataParas paras = new DataParas();
        paras.DataSourceKey = strDataSourceKey;
        paras.CategoryData = strCategoryData;
        paras.CategoryTree = strCategoryTree;
        paras.menuCode = menuCode;
        paras.UserId = CurrentUserID;
        paras.ColumnKey = refColumnKey;
        paras.MustShowField = strMustShowField;
        paras.CodeFilterValue = strCode;
        paras.RefControlText = strRefText;
        if (!String.IsNullOrEmpty(strWhere))
        {
            strWhere = strWhere.Replace("\"", "'");
        }
        paras.Where = strWhere;
        if (strCategoryData == "CurrentStockDTO")
        {
            var val = TPContext.Current.Session["RefCurrentStock" + CurrentUserID];
            if (val != null)
            {
                if (IsPresetCode(val.ToString()))
                {
                    string key = GetPresetKey(val.ToString());
                    string sqlclause = refListService.ParseWhere(key);
                    if (!string.IsNullOrEmpty(sqlclause))
                    {
                        val = sqlclause;
                    }
                }
                else
                {
                    val = Decode(val.ToString());
                }
                if (val.ToString().ToLower().IndexOf(" order ") == -1)
                {
                    paras.CustomDefined = val.ToString();
                    // The test is against null only, so an empty end-code value still adds a
                    // filter with idparent=N''. The clause is split at " order " and rebuilt as in
                    // GetXmlDataFromCustomQueryClause.
                    if (strEndCodeValues != null)
                    {
                        if (paras.CustomDefined.ToLower().IndexOf("where") == -1)
                        {
                            string strPath = " where inventoryclassdto.id in (select idson from aa_parentinventoryclass where idparent=N'{0}')";
                            paras.CustomDefined += string.Format(strPath, strEndCodeValues.Replace("'", "''"));
                        }
                        else
                        {
                            string strPath = " and inventoryclassdto.id in (select idson from aa_parentinventoryclass where idparent=N'{0}')";
                            paras.CustomDefined += string.Format(strPath, strEndCodeValues.Replace("'", "''"));
                        }
                    }
                    else
                    {
                        paras.CustomDefined = val.ToString();
                    }
                }
                else
                {
                    if (strEndCodeValues != null)
                    {
                        int intIndex = val.ToString().ToLower().IndexOf(" order ");
                        paras.CustomDefined = val.ToString().Substring(0, intIndex + 1);
                        string strOrderBy = val.ToString().Substring(intIndex, val.ToString().Length - intIndex);
                        if (paras.CustomDefined.ToLower().IndexOf("where") == -1)
                        {
                            string strPath = " where inventoryclassdto.id in (select idson from aa_parentinventoryclass where idparent=N'{0}')";
                            paras.CustomDefined += string.Format(strPath, strEndCodeValues.Replace("'", "''"));
                        }
                        else
                        {
                            string strPath = " and inventoryclassdto.id in (select idson from aa_parentinventoryclass where idparent=N'{0}')";
                            paras.CustomDefined += string.Format(strPath, strEndCodeValues.Replace("'", "''"));
                        }
                        paras.CustomDefined += strOrderBy;
                    }
                    else
                    {
                        paras.CustomDefined = val.ToString();
                    }
                }
            }
        }
        paras.IsLoadAll = blnLoadAll;
        paras.CurrentPage = page;
        paras.PageSize = pageSize;
        paras.IsFirst = blnIsFirst;
        paras.DBAccount = string.Empty;
        // Replaces each non-overlapping pair of commas once: "a,,b" gives "a,b", but ",,," gives
        // ",,".
        paras.Search = strSearch.Replace(",,", ",");
        paras.IsSelectGrid = true;
        paras.Mode = strMode;
        paras.EndCodeValues = strEndCodeValues;
        paras.BussCode = strBussCode;
        // bool.Parse accepts only "true" or "false", ignoring case and surrounding spaces, and
        // throws on anything else. dic must be non-null. Its ExControlCValue entry supplies the
        // extra check-box conditions.
        paras.IncludeDisabled = bool.Parse(strDisabledControlVale);
        paras.OnlyDisplayEndNode = bool.Parse(strRefPopOnlyDisplayEndNode);
        paras.MidNodeAsOpe = blnRefPopMidNodeAsOpe;
        if (dic.ContainsKey("ExControlCValue"))
        {
            paras.ExtendControlWhere = ParseExtendControlWhere(dic["ExControlCValue"]);
        }
        return refSetService.GetXMlRefData(paras);
    }

    /// <summary>
    /// Saves the new column width for the current user and column-setting solution.
    /// </summary>
    [AjaxMethod(HttpSessionStateRequirement.None)]
    public void GridColumnResize(string solutionName, string columnName, int columnWidth)
    {
        columnSetService.ChangeGridColumnWidth(CurrentUserID, solutionName, columnName, columnWidth);
    }

    /// <summary>
    /// Saves the moved column order for the current user and solution.
    /// </summary>
    [AjaxMethod(HttpSessionStateRequirement.None)]
    public void GridColumnMove(string solutionName, string fromColumn, string toColumn)
    {
        columnSetService.ChangeGridColumnOrderForSmartGrid(CurrentUserID, solutionName, fromColumn, toColumn);
    }
    /// <summary>
    /// JScript unescape turns %XX and %uXXXX sequences back into characters: "%20" becomes a space.
    /// </summary>
    private string Unescape(string value)
    {
        return GlobalObject.unescape(value);
    }


    /// <summary>
    /// A preset is "key@" in any letter case followed by at least one character. "key@" alone does
    /// not match and is decoded as ordinary text.
    /// </summary>
    private bool IsPresetCode(string presetWhere)
    {
        return regKey.IsMatch(presetWhere);
    }
    /// <summary>
    /// Returns the text after "key@": "Key@abc" gives "abc".
    /// </summary>
    private string GetPresetKey(string paraKey)
    {
        Match m = regKey.Match(paraKey);
        return m.Groups["KEY"].Value;
    }

    Regex regKey = new Regex(@"^([Kk][Ee][Yy]@)(?<KEY>.+)$");
    #endregion

    /// <summary>
    /// DisplayMode 属性
    /// </summary>
    public enum DisplayMode
    {
        PleaseSelectMode,
        TreeList,
        Tree,
        List
    }
}
