/*
 * Shows a sale-order trace report as two tab strips, one of sale and purchase grids and one of
 * stock-side grids, each grid with a pager and filled from ISaleOrderTraceToolService. Page_Load
 * checks the login, reads the Manufacture and OutSource account options, builds combo boxes and
 * tabs, then stores every grid, pager and stock combo in the per-user contexSession cache and
 * reads them back, so AjaxPro calls can rebind grids later. Selections persist in session
 * dictionaries keyed "tabs", "tabStockMpSelected", "voucherTypeSelectValue" and
 * "saleOrderAndPurchaseVoucherTypeValue". A tree-node click saves "queryParameters" and binds;
 * paging, type changes and lazy loads reuse them through Bind…Grid methods found by reflection.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AjaxPro;
using Ufida.T.EAP.WebControls;
using Ufida.T.EAP.WebControls.Grid;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Aop;
using Ufida.T.SCM.Base;
using Ufida.T.EAP.Core;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.QueryExt.Interface;
using Ufida.T.EAP.QueryExt.DTO;
using Ufida.T.BAP.Web.UIControl;

using Ufida.T.SA.DTO;
using Ufida.T.SA.Interface;
using Ufida.T.SA.Report.Interface;
using Ufida.T.SM.UIP.Base;
using Ufida.T.UIP.UA;
using Ufida.T.UIP.Util;
using Ufida.T.SA.Report.ServBase;
using Ufida.T.EAP.VCache;


/// <summary>
/// saleordertracegrid 的摘要说明
/// </summary>
[AjaxNamespace("AJaxChanged")]
public partial class SA_Report_SaleOrderTraceTool_SaleOrderTraceGrid : System.Web.UI.Page, IRequiresSessionState
{
private VoucherType voucherType = new VoucherType();

    /// <summary>
    /// Page_Load writes this into the client script variable isIndustryAccount as a lower-case
    /// JavaScript literal.
    /// </summary>
    private bool isIndustryAccount = false;
    /// <summary>
    /// Combined with OutSource to decide whether the product tabs show and which stock tab is the
    /// default; BindGrid also binds the product and supply grids only while this is true.
    /// </summary>
    private bool isManufacture = true;

    /// <summary>
    /// Set by Page_Load from the account's OutSource option, true only when that option's value is
    /// "1"; a true value keeps the product tabs visible even without manufacturing.
    /// </summary>
    private bool OutSource = true;
    
    /// <summary>
    /// The logged-in user for this request, cast from TPContext in Page_Load; UserName and UserID
    /// read it, so they depend on Page_Load having run first.
    /// </summary>
    private UserInfo userInfo;
    /// <summary>
    /// Assigned the same user in Page_Load; GetOrderFields and TreeViewNodeClick read the user name
    /// and ID from this field rather than from userInfo.
    /// </summary>
    private static UserInfo user = null;
    /// <summary>
    /// Working references to the grids, filled from the session cache by SetAllValue or at the top
    /// of each Bind…Grid method; after binding, each Bind method writes its grid back under the
    /// same ID so the next request sees its data source and page size.
    /// </summary>
    private MelverelGrid thisGridSaleInfo;
    private MelverelGrid thisGridSaleVoucher;
    private MelverelGrid thisGridPurchaseInfo;
    private MelverelGrid thisGridPurchaseVoucher;
    private MelverelGrid thisGridOtherStockInfo;
    private MelverelGrid thisGridOtherStockVoucher;
    private MelverelGrid thisGridProductInfo;
    private MelverelGrid thisGridProductVoucher;
    private MelverelGrid thisGridSupplyInfo;
    private MelverelGrid thisGridSupplyVoucher;
    private MelverelGrid thisGridConsignInfo;
    private MelverelGrid thisGridConsignVoucher;
    private MelverelGrid thisGridConsignIssuanceInfo;
    private MelverelGrid thisGridConsignIssuanceVoucher;
    /// <summary>
    /// Pager counterparts of the grid fields: each Bind method sets TotalPage, TotalCount, PageSize
    /// and a one-based PageIndex on the pager read from session, then stores it back under its ID.
    /// </summary>
    private GridPager thisGridSaleInfoPager;
    private GridPager thisGridSaleVoucherPager;
    private GridPager thisGridPurchaseInfoPager;
    private GridPager thisGridPurchaseVoucherPager;
    private GridPager thisGridProductInfoPager;
    private GridPager thisGridProductVoucherPager;
    private GridPager thisGridSupplyInfoPager;
    private GridPager thisGridSupplyVoucherPager;
    private GridPager thisGridConsignInfoPager;
    private GridPager thisGridConsignVoucherPager;
    private GridPager thisGridConsignIssuanceInfoPager;
    private GridPager thisGridConsignIssuanceVoucherPager;
    private GridPager thisGridOtherStockInfoPager;
    private GridPager thisGridOtherStockVoucherPager;
    /// <summary>
    /// Stock-side voucher-type combos created empty here; SetAllValue replaces each with whatever
    /// the session cache holds under the matching comb…VoucherType control ID, and
    /// setInitStockVoucherType fills their items. Their CSS display style doubles as state:
    /// getRefVoucherType treats the one whose display is empty as the active combo.
    /// </summary>
    private RefComboBox consignVoucherType = new RefComboBox();
    private RefComboBox supplyVoucherType = new RefComboBox();
    private RefComboBox consignIssuanceVoucherType = new RefComboBox();
    private RefComboBox productVoucherType = new RefComboBox();
    private RefComboBox otherStockVoucherType = new RefComboBox();

    /// <summary>
    /// Services come from ServiceFactory through an as-cast, so a service object that does not
    /// implement the requested interface leaves the field null.
    /// </summary>
    private ISearchService searchService = ServiceFactory.getService() as ISearchService;
    /// <summary>
    /// Mirrors the session entry of the same name. Its "tabStockMpSelected" key holds either a
    /// stock tab ID such as "tabProductInfo" or a combo name such as "combSupplyVoucherType",
    /// depending on which code wrote it last; getRefComBox accepts both forms because it also
    /// matches on "other" and "product". The product combo's last choice is kept under
    /// "selectedName" and "selectedValue".
    /// </summary>
    private Dictionary<string, string> tabStockMpSelected = new Dictionary<string, string>();
    /// <summary>
    /// Mirrors session entry "voucherTypeSelectValue": for each stock combo, key comb…VoucherType
    /// holds the selected value and comb…VoucherTypeName its caption. An empty value means no type
    /// filter; InitGrid seeds empty values so BindGrid's direct indexer lookups find their keys.
    /// </summary>
    private Dictionary<string, string> voucherTypeSelectValue = new Dictionary<string, string>();
    /// <summary>
    /// Mirrors session entry "saleOrderAndPurchaseVoucherTypeValue" with keys
    /// saleOrderSelectValue/Name and purchaseSelectValue/Name. They are seeded with "1" and the
    /// all-types caption; a later choice of all types arrives as an empty string, and BindGrid
    /// turns "1" into an empty filter as well.
    /// </summary>
    private Dictionary<string, string> saleOrderAndPurchaseVoucherTypeValue = new Dictionary<string, string>();
    private ISaleOrderService saleOrderService = ServiceFactory.getService() as ISaleOrderService;
    /// <summary>
    /// Mirrors session entry "tabs": "SaAndPu" holds the selected sale/purchase tab ID, "ST" the
    /// selected stock tab ID, and "tab" the stock tab whose voucher grid a stock combo change
    /// rebinds.
    /// </summary>
    private Dictionary<string, object> tabs = new Dictionary<string, object>();
    
    /// <summary>
    /// Supplies every grid's rows, the workflow switches that decide which voucher types the sale
    /// and purchase combos list, and the marketing-organ filter used by GetChildMarketingOrganSql.
    /// </summary>
    private ISaleOrderTraceToolService saleOrderTraceToolService = ServiceFactory.getService() as ISaleOrderTraceToolService;

    //存放对应表格和分页标签的唯一标识
    private string saleVoucherID = "gridSaleVoucher";
    /// <summary>
    /// These IDs double as session keys: SetGridAndGridPagerToSession stores each markup control
    /// under its own ID, and the Bind methods read them back with these strings, so each must equal
    /// the control's ID in the markup.
    /// </summary>
    private string saleInfoID = "gridSaleInfo";
    private string saleVoucherPagerID = "gridSaleVoucherPager";
    private string saleInfoPagerID = "gridSaleInfoPager";

    private string purchaseInfoID = "gridPurchaseInfo";
    private string purchaseInfoPagerID = "gridPurchaseInfoPager";
    private string purchaseVoucherID = "gridPurchaseVoucher";
    private string purchaseVoucherPagerID = "gridPurchaseVoucherPager";

    private string productInfoID = "gridProductInfo";
    private string productInfoPagerID = "gridProductInfoPager";
    private string productVoucherID = "gridProductVoucher";
    private string productVoucherPagerID = "gridProductVoucherPager";

    private string supplyInfoID = "gridSupplyInfo";
    private string supplyInfoPagerID = "gridSupplyInfoPager";
    private string supplyVoucherID = "gridSupplyVoucher";
    private string supplyVoucherPagerID = "gridSupplyVoucherPager";

    private string otherInfoID = "gridOtherStockInfo";
    private string otherInfoPagerID = "gridOtherStockInfoPager";
    private string otherVoucherID = "gridOtherStockVoucher";
    private string otherVoucherPagerID = "gridOtherStockVoucherPager";

    private string consignInfoID = "gridConsignInfo";
	private string consignInfoPagerID = "gridConsignInfoPager";

	private string consignVoucherID = "gridConsignVoucher";
	private string consignVoucherPagerID = "gridConsignVoucherPager";

	/// <summary>
	/// The consign and consign-issuance keys serve grids whose tabs Page_Load hides; their Bind
	/// methods stay reachable by reflection through names built from these grid IDs.
	/// </summary>
	private string consignIssUanceInfoID = "gridConsignIssuanceInfo";
	private string consignIssuanceInfoPagerID = "gridConsignIssuanceInfoPager";

	private string consignIssuanceVoucherID = "gridConsignIssuanceVoucher";
	private string consignissuanceVoucherPagerID = "gridConsignIssuanceVoucherPager";

    //联查依赖生产数据查询的参数
    /// <summary>
    /// key为表格id,value为联查库存中心字段名称集合(多个用','分开)
    /// </summary>
    Dictionary<string, Dictionary<string, string>> CustomerCentreInventoryCentreFields
        = new Dictionary<string, Dictionary<string, string>>()
        {
            {"gridSaleInfo", new Dictionary<string,string>(){{"CustomerCentre",""},{"InventoryCentre","InventoryName"}}},
            {"gridSaleVoucher", new Dictionary<string,string>(){{"CustomerCentre","CustomerCode,CustomerName"},{"InventoryCentre","InventoryCode,InventoryName,InventorySpecification"}}},
            {"gridPurchaseInfo", new Dictionary<string,string>(){{"CustomerCentre",""},{"InventoryCentre","InventoryCode,InventoryName,InventorySpecification"}}},
            {"gridPurchaseVoucher", new Dictionary<string,string>(){{"CustomerCentre",""},{"InventoryCentre","InventoryCode,InventoryName,InventorySpecification"}}},
            {"gridProductInfo", new Dictionary<string,string>(){{"CustomerCentre",""},{"InventoryCentre","InventoryCode,InventoryName,InventorySpecification"}}},
            {"gridProductVoucher", new Dictionary<string,string>(){{"CustomerCentre",""},{"InventoryCentre","InventoryCode,InventoryName,InventorySpecification"}}},
            {"gridSupplyInfo", new Dictionary<string,string>(){{"CustomerCentre",""},{"InventoryCentre","InventoryCode,InventoryName,InventorySpecification"}}},
            {"gridSupplyVoucher", new Dictionary<string,string>(){{"CustomerCentre",""},{"InventoryCentre","InventoryCode,InventoryName,InventorySpecification"}}},
            {"gridOtherStockInfo", new Dictionary<string,string>(){{"CustomerCentre",""},{"InventoryCentre","InventoryCode,InventoryName,InventorySpecification"}}},
            {"gridOtherStockVoucher", new Dictionary<string,string>(){{"CustomerCentre",""},{"InventoryCentre","InventoryCode,InventoryName,InventorySpecification"}}},
        };
    /// <summary>
    /// 是否从平台快捷菜单打开
    /// </summary>
    private bool IsLinkInventoryCentre = false;
    /// <summary>
    /// 页面加载
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // One try block covers the whole load; an exception anywhere, including the login check,
        // skips the remaining steps and is passed to HandleException.
        try
        {
            // Rejects requests without a logged-in user before any session state is read or
            // written.
            if (!TPContext.Current.User.IsLogin)
            {
                throw new SessionException();
            }
            #region 打开页面不走页面缓存
            //在页面视图状态里添加这段代码
            Response.Buffer = true;
            // Expiry is set in the past through both the Response properties and the cache policy,
            // and no-store is added, so a back or refresh fetches fresh report data instead of a
            // stored copy.
            Response.ExpiresAbsolute = DateTime.Now.AddDays(-1);
            Response.Cache.SetExpires(DateTime.Now.AddDays(-1));
            Response.Expires = 0;
            Response.CacheControl = "no-cache";
            Response.Cache.SetNoStore();
            #endregion

            new BasePage().RegCtlCss(this);

            // Each account option is compared with the exact string "1"; the same two options are
            // read again by setInitStockVoucherType when the stock combos are built.
            Ufida.T.EAP.CommonInterface.SystemManagement.AccountInfo accountInfo = ServiceFactory.getService() as Ufida.T.EAP.CommonInterface.SystemManagement.AccountInfo;
           // 是否制造业
            var accountInfoDTO = accountInfo.GetAccountInfo("SM", "Manufacture");
            //是否外协业务
            var accountInfoDTOOutSource = accountInfo.GetAccountInfo("SM", "OutSource");
            // 制造业会计科目体系的值为“1”
           if (accountInfoDTO.Value == "1")
            {
                isManufacture = true;
            }
            //是否有外协业务
            if (accountInfoDTOOutSource.Value == "1")
            {
                OutSource = true;
            }
            else
            {
                OutSource = false;
            }

           // Registration exposes the [AjaxMethod] members TypeChanged, LoadLazyData,
           // SetGridByColumnSet, TabTypeChanged and GetTable to client script under the
           // AJaxChanged namespace set on the class.
           AjaxPro.Utility.RegisterTypeForAjaxNonDefaultScript(GetType());
           //向客户端进行注册AJAX，使页面能够响应异步请求.
           AjaxPro.Utility.RegisterTypeForAjax(typeof(SA_Report_SaleOrderTraceTool_SaleOrderTraceGrid));

           // bool.ToString gives "True" or "False", so ToLower is needed for a valid JavaScript
           // literal. isManufactureAccount is true when either manufacturing or outsourcing is on,
           // e.g. isManufacture false with OutSource true emits "true".
           ClientScript.RegisterClientScriptBlock(GetType(), "IsIndustory", "<script>isIndustryAccount=" + isIndustryAccount.ToString().ToLower() + "</script>");
           ClientScript.RegisterClientScriptBlock(GetType(), "IsManufacture", "<script>isManufactureAccount=" + (isManufacture || OutSource).ToString().ToLower() + "</script>");
            // UserName is used by InitColumnSet and the static user by GetOrderFields, so both are
            // assigned before any grid setup below.
            userInfo = TPContext.Current.User as UserInfo;
            user = userInfo;

            string eventType = "";
            string eventValue = "";

            // IsAjaxRquest is set true by SetGridByColumnSet; a missing flag is stored as false so
            // the Convert.ToBoolean checks that follow read a defined value.
            if (contexSession["IsAjaxRquest"]==null)
            {
                contexSession["IsAjaxRquest"] = false;
                
            }
            // On ordinary posts the client's EventType and EventValue form fields are remembered
            // in session, except ReportRefresh, so that a later load following SetGridByColumnSet
            // can replay the last tree click. For example EventType "TreeNodeClick" with
            // EventValue "SaleOrder|42" is stored as ajaxEventType and ajaxNodeValue.
            if (contexSession["IsAjaxRquest"] != null && !Convert.ToBoolean(contexSession["IsAjaxRquest"]))
            {
                // A missing form field becomes an empty string, so an event lacking either its
                // type or its value is not recorded.
                eventType = Request.Form["EventType"] == null ? string.Empty : Request.Form["EventType"].ToString();
                eventValue = Request.Form["EventValue"] == null ? string.Empty : Request.Form["EventValue"].ToString();
                if (eventType != "ReportRefresh" && !string.IsNullOrEmpty(eventType) && !string.IsNullOrEmpty(eventValue))
                {
                    contexSession["ajaxEventType"] = eventType;
                    contexSession["ajaxNodeValue"] = eventValue;
                }

            }
            // First load: column sets and combos are built with flag true, which resets every
            // selection to all types; then tab captions and defaults are set, the search filter is
            // rebuilt with queryParameters cleared, and tabs["tab"] is seeded.
            if (!Page.IsPostBack)
            {
                InitColumnSet();
                InitComBox(true);
                InitTab();
                InitSearchFilter();
                InitComStockViewState();
            } 
            else if (eventType == "TreeNodeClick" || eventType == "ReportRefresh")
            {
                //在打开树节点的时候把前一次记录的类型清空，保证点击树节点的时候打开的单据类型是默认为全部
                SetSessionValue("tabStockMpSelected", null);
                // Clearing these dictionaries before InitSessions makes a tree click or refresh
                // start from the all-types default in every combo and the default tabs;
                // IsAjaxRquest is reset just before InitSessions reads it.
                SetSessionValue("voucherTypeSelectValue", null);
                SetSessionValue("saleOrderAndPurchaseVoucherTypeValue", null);
                SetSessionValue("tabs", null);
                contexSession["IsAjaxRquest"] = false;
                InitSessions();
                InitComStockViewState();
            }
            // Order matters: the markup grids, pagers and combos are stored in session first,
            // SetAllValue then points the working fields at those entries, and SetTab applies the
            // saved tab selection before any grid is bound later in the load.
            SetGridAndGridPagerToSession();
            SetVoucherTypeToSession();
            SetAllValue();
            SetTab();
            
            // InitGrid guarantees the stock combo value keys exist, ResponseScript emits captions,
            // and RegisterEvent wires client handlers and pager events; these run on every load
            // that reaches them, postback or not.
            InitGrid();
            ResponseScript();
            RegisterEvent();

            // The consign and consign-issuance tabs are hidden on each load that gets this far,
            // whatever the account options say.
            tabConsignInfo.Visible = false;
            tabConsignVoucher.Visible = false;
            tabConsignIssuanceInfo.Visible = false;
            tabConsignIssuanceVoucher.Visible = false;

            // A load with no client event rebuilds the combos with flag false, which keeps any
            // non-empty stock combo value instead of resetting it; sale and purchase combos are
            // reset by InitComBox either way.
            if (string.IsNullOrEmpty(eventType))
            {
                InitComBox(false);
            }

            // Replay after a column-set change: the flag set by SetGridByColumnSet makes this load
            // re-run the remembered tree click, so the grids come back with the same query; the
            // flag is then cleared so the replay happens once.
            if (contexSession["IsAjaxRquest"] != null && Convert.ToBoolean(contexSession["IsAjaxRquest"]))
            {
                if (contexSession["ajaxEventType"] != null && contexSession["ajaxEventType"].ToString() == "TreeNodeClick")
                {
                    //树节点联动时要设置是否外协的标志
                    InitComBox(true);
                    // The node value is the one recorded from the earlier ordinary post, such as
                    // "SaleOrder|42", not a value from this request's form.
                    TreeViewNodeClick(contexSession["ajaxNodeValue"].ToString());
                }
                contexSession["IsAjaxRquest"] = false;
            }
            else if (eventType == "TreeNodeClick")
            {
                // The combo controls are reset to all types, matching the session selections
                // cleared above, before TreeViewNodeClick builds the new query and binds.
                InitComBox(true);
                //点击字段列设置，同时树查询也改变了重新绑定
                eventValue = Request.Form["EventValue"] == null ? string.Empty : Request.Form["EventValue"].ToString();                
                TreeViewNodeClick(eventValue);
            }

            // ReportRefresh reruns the query saved by the last TreeViewNodeClick; with an empty
            // dictionary the method returns early, which also skips the OnRefChanged wiring at the
            // end of the load.
            Dictionary<string, object> queryParameters = GetQuaryParameters("queryParameters");
            if (eventType=="ReportRefresh")
            {
                // 重置查询条件 树的SQL语句进行重置
                InitComBox(true);
                if (queryParameters.Count == 0)
                {
                    return;
                }
                BindGrid(queryParameters);
            }
            // Auto-open path: when session flag BingData is true and session IsPostBack is false,
            // the page loads the sale order whose ID is in session as if its tree node had been
            // clicked, e.g. ID 42 becomes node value "SaleOrder|42"; TreeViewNodeClick then uses
            // the filter "1=1".
            if (contexSession["BingData"] != null && Convert.ToBoolean(contexSession["BingData"]) && Convert.ToBoolean(contexSession["IsPostBack"]) == false)
            {
                InitComBox(true);
                TreeViewNodeClick("SaleOrder|" + contexSession["ID"]);
                // TreeViewNodeClick has just saved new queryParameters in session, so they are
                // read again here instead of reusing the value fetched earlier in the load.
                queryParameters = GetQuaryParameters("queryParameters");
                if (queryParameters.Count == 0)
                {
                    return;
                }
                BindGrid(queryParameters);
            }

            // Every voucher-type combo reports changes to the same client function
            // OnVoucherTypeChanged; TypeChanged and LoadLazyData tell the combos apart by the
            // combo name carried in their argument string.
            combSaleVoucherType.OnRefChanged = "OnVoucherTypeChanged";
            combPurchaseVoucherType.OnRefChanged = "OnVoucherTypeChanged";
            consignIssuanceVoucherType.OnRefChanged = "OnVoucherTypeChanged";
            consignVoucherType.OnRefChanged = "OnVoucherTypeChanged";
            productVoucherType.OnRefChanged = "OnVoucherTypeChanged";
            otherStockVoucherType.OnRefChanged = "OnVoucherTypeChanged";
            supplyVoucherType.OnRefChanged = "OnVoucherTypeChanged";
           
           
        }
        catch (Exception E)
        {
            HandleException(E);
        }
    }
    #region 界面组件初始化
    /// <summary>
    /// Sets tab captions and combo labels from the SA resources, selects the tabs for a fresh or
    /// replayed load, chooses the default stock group from the account options, and saves that
    /// group under tabStockMpSelected.
    /// </summary>
    private void InitTab()
    {
        tabSaleInfo.Text = GetGlobalResourceObject("SA", "SaleOrderTrace_tabSaleInformation_Tab").ToString();
        tabSaleVoucher.Text = GetGlobalResourceObject("SA", "SaleOrderTrace_tabSaleVoucher_Tab").ToString();
        tabPurchaseInfo.Text = GetGlobalResourceObject("SA", "SaleOrderTrace_tabPurchaseInformation_Tab").ToString();
        tabPurchaseVoucher.Text = GetGlobalResourceObject("SA", "SaleOrderTrace_tabPurchaseVoucher_Tab").ToString();
        tabProductInfo.Text = GetGlobalResourceObject("SA", "SaleOrderTrace_tabProductInformation_Tab").ToString();
        tabProductVoucher.Text = GetGlobalResourceObject("SA", "SaleOrderTrace_tabProductVoucher_Tab").ToString();
        tabSupplyInfo.Text = GetGlobalResourceObject("SA", "SaleOrderTrace_tabSupplyInformation_Tab").ToString();
        tabSupplyVoucher.Text = GetGlobalResourceObject("SA", "SaleOrderTrace_tabSupplyVoucher_Tab").ToString();
        tabOtherStockInfo.Text = GetGlobalResourceObject("SA", "SaleOrderTrace_tabOtherStockInformation_Tab").ToString();        
        tabOtherStockVoucher.Text = GetGlobalResourceObject("SA", "SaleOrderTrace_tabOtherStockVoucher_Tab").ToString();
        lblSaleTipTitle.Text = GetGlobalResourceObject("SA", "ClientTip_Common_SaleVoucherType").ToString() + ":";
        lblPurchaseTipTitle.Text = GetGlobalResourceObject("SA", "ClientTip_Common_PurchaseVoucherType").ToString() + ": ";
        lblStockTipTitle.Text = GetGlobalResourceObject("SA", "ClientTip_Common_VoucherType").ToString() + ":";
        // During a replay the saved tabs are restored; tabSaleInfo is reassigned to the tab named
        // by tabs["SaAndPu"], so the unconditional tabSaleInfo selection further down selects the
        // restored tab rather than the sale-info tab.
        if (contexSession["IsAjaxRquest"] != null && Convert.ToBoolean(contexSession["IsAjaxRquest"]))
        {
            tabs = GetQuaryParameters("tabs");
            tabSaleInfo = GetTabByTabId(tabs["SaAndPu"].ToString());
            Tab ajaxTab = new Tab();
            // With manufacturing the stock tab comes from tabs["tab"], otherwise from tabs["ST"];
            // a missing key throws, and Page_Load's catch ends the load.
            if (isManufacture)
            {
                ajaxTab = GetTabByTabId(tabs["tab"].ToString());
            }
            else
            {
                ajaxTab = GetTabByTabId(tabs["ST"].ToString());
            }
            ajaxTab.Selected = true;
            ajaxTab.PageView.Selected = true;
        }
        else
        {
            tabProductInfo.Selected = true;
            tabProductInfo.PageView.Selected = true;
        }
        tabSaleInfo.Selected = true;
        tabSaleInfo.PageView.Selected = true;
        // An existing tabStockMpSelected entry is kept; only a missing one receives the default
        // below.
        tabStockMpSelected = GetSessionValue("tabStockMpSelected");
        if (tabStockMpSelected == null)
        {
            tabStockMpSelected = new Dictionary<string, string>();
        }
        // With neither manufacturing nor outsourcing, other stock is the default stock group and
        // its combo is shown; otherwise the product tab is selected and the product combo shown.
        if (!isManufacture&&!OutSource)
        {
            if (!tabStockMpSelected.ContainsKey("tabStockMpSelected"))
            {
                tabStockMpSelected.Add("tabStockMpSelected", "tabOtherStockInfo");
            }
            otherStockVoucherType.Style[HtmlTextWriterStyle.Display] = "";
            tabOtherStockInfo.PageView.Selected = true;
        }
        else
        {
            if (!tabStockMpSelected.ContainsKey("tabStockMpSelected"))
            {
                tabStockMpSelected.Add("tabStockMpSelected", "tabProductInfo");
            }
            tabProductInfo.Selected = true;
            tabProductInfo.PageView.Selected = true;
            productVoucherType.Style[HtmlTextWriterStyle.Display] = "";
        }
        SetSessionValue("tabStockMpSelected", tabStockMpSelected);
    }

    /// <summary>
    /// Applies tabs["SaAndPu"] and tabs["ST"] from session to both tab strips and writes the
    /// dictionary back; a missing dictionary or key throws inside the try and the empty catch
    /// leaves the markup selection unchanged.
    /// </summary>
    private void SetTab()
    {
        try
        {
            tabs = GetQuaryParameters("tabs");
            // GetTabByTabId returns a new detached Tab for an unknown ID, so an unexpected stored
            // value changes nothing on the page.
            GetTabByTabId(tabs["SaAndPu"].ToString()).Selected = true;
            GetTabByTabId(tabs["SaAndPu"].ToString()).PageView.Selected = true;
            GetTabByTabId(tabs["ST"].ToString()).Selected = true;
            GetTabByTabId(tabs["ST"].ToString()).PageView.Selected = true;
            contexSession["tabs"] = tabs;
        }
        catch (Exception)
        {
            
        
        }
    }

    /// <summary>
    /// BindGrid reads combProductVoucherType, combSupplyVoucherType and combOtherStockVoucherType
    /// with the indexer, so each stock key is seeded with an empty value, meaning no filter, when
    /// absent; existing choices are kept and the dictionary is saved back.
    /// </summary>
    private void InitGrid()
    {
        voucherTypeSelectValue = GetSessionValue("voucherTypeSelectValue");
        if (voucherTypeSelectValue == null)
        {
            voucherTypeSelectValue = new Dictionary<string, string>();
        }
        if (!voucherTypeSelectValue.ContainsKey("combProductVoucherType"))
        {
            voucherTypeSelectValue.Add("combProductVoucherType", "");
        }
        if (!voucherTypeSelectValue.ContainsKey("combSupplyVoucherType"))
        {
            voucherTypeSelectValue.Add("combSupplyVoucherType", "");
        }
        if (!voucherTypeSelectValue.ContainsKey("combConsignVoucherType"))
        {
            voucherTypeSelectValue.Add("combConsignVoucherType", "");
        }
        if (!voucherTypeSelectValue.ContainsKey("combOtherStockVoucherType"))
        {
            voucherTypeSelectValue.Add("combOtherStockVoucherType", "");
        }            
        if (!voucherTypeSelectValue.ContainsKey("combConsignIssuanceVoucherType"))
        {
            voucherTypeSelectValue.Add("combConsignIssuanceVoucherType", "");
        }  
        SetSessionValue("voucherTypeSelectValue", voucherTypeSelectValue);
    }

    //初始化表格列设置
    private void InitColumnSet()
    {
        // Applies each user's saved column layout to the ten report grids; these column-set names
        // must stay in step with GetOrderFields, which rebuilds them from grid IDs, e.g.
        // gridSaleInfo becomes SaleOrderTraceRpt-SaleInfor.
        ColumnSetHelp.SetGridColumns(gridSaleInfo, UserName, "SaleOrderTraceRpt-SaleInfor", "SaleOrderTraceRpt-SaleInfor", "", "", "SA8016");
        ColumnSetHelp.SetGridColumns(gridSaleVoucher, UserName, "SaleOrderTraceRpt-SaleVoucher", "SaleOrderTraceRpt-SaleVoucher", "", "", "SA8016");
        ColumnSetHelp.SetGridColumns(gridPurchaseInfo, UserName, "SaleOrderTraceRpt-PurchaseInfor", "SaleOrderTraceRpt-PurchaseInfor", "", "", "SA8016");
        ColumnSetHelp.SetGridColumns(gridPurchaseVoucher, UserName, "SaleOrderTraceRpt-PurchaseVoucher", "SaleOrderTraceRpt-PurchaseVoucher", "", "", "SA8016");
        ColumnSetHelp.SetGridColumns(gridProductInfo, UserName, "SaleOrderTraceRpt-ProductInfor", "SaleOrderTraceRpt-ProductInfor", "", "", "SA8016");
        ColumnSetHelp.SetGridColumns(gridProductVoucher, UserName, "SaleOrderTraceRpt-ProductVoucher", "SaleOrderTraceRpt-ProductVoucher", "", "", "SA8016");
        ColumnSetHelp.SetGridColumns(gridSupplyInfo, UserName, "SaleOrderTraceRpt-SupplyInfor", "SaleOrderTraceRpt-SupplyInfor", "", "", "SA8016");
        ColumnSetHelp.SetGridColumns(gridSupplyVoucher, UserName, "SaleOrderTraceRpt-SupplyVoucher", "SaleOrderTraceRpt-SupplyVoucher", "", "", "SA8016");
        ColumnSetHelp.SetGridColumns(gridOtherStockInfo, UserName, "SaleOrderTraceRpt-OtherStockInfor", "SaleOrderTraceRpt-OtherStockInfor", "", "", "SA8016");
        ColumnSetHelp.SetGridColumns(gridOtherStockVoucher, UserName, "SaleOrderTraceRpt-OtherStockVoucher", "SaleOrderTraceRpt-OtherStockVoucher", "", "", "SA8016");
        SetLinkField();
    }

    /// <summary>
    /// Adds inventory-centre and customer-centre links to the ten grids only while
    /// IsLinkInventoryCentre is true; otherwise the grids keep plain columns.
    /// </summary>
    private void SetLinkField()
    {
        if (IsLinkInventoryCentre)
        {
            SetLinkField(gridSaleInfo);
            SetLinkField(gridSaleVoucher);
            SetLinkField(gridPurchaseInfo);
            SetLinkField(gridPurchaseVoucher);
            SetLinkField(gridProductInfo);
            SetLinkField(gridProductVoucher);
            SetLinkField(gridSupplyInfo);
            SetLinkField(gridSupplyVoucher);
            SetLinkField(gridOtherStockInfo);
            SetLinkField(gridOtherStockVoucher);
        }
    }

    /// <summary>
    /// Both link kinds are applied to every grid passed in; GetLinkFields returns an empty list for
    /// a grid with no customer fields, such as gridSaleInfo.
    /// </summary>
    private void SetLinkField(MelverelGrid grid)
    {      
        //设置超链接，联查库存中心
        SCMLink.SetLinkField(grid, GetLinkFields(grid.ID,"InventoryCentre"),"LinkInventoryCentre");
         //设置超链接，联查客户中心
        SCMLink.SetLinkField(grid, GetLinkFields(grid.ID,"CustomerCentre"),"LinkCustomerCentre");
    }

    /// <summary>
    /// 获取超链接的关联字段
    /// </summary>
    /// <param name="gridName"></param>
    /// <param name="key"></param>
    /// <returns></returns>
    private string GetLinkFields(string gridName, string key)
    {
        // Looks the grid up, then the link kind, returning "" when either is absent. For example
        // gridSaleVoucher with CustomerCentre gives "CustomerCode,CustomerName", and an unmapped
        // grid such as gridConsignInfo gives "".
        if (CustomerCentreInventoryCentreFields.ContainsKey(gridName)
            && CustomerCentreInventoryCentreFields[gridName].ContainsKey(key))
        {
            return CustomerCentreInventoryCentreFields[gridName][key];
        }
        return "";
    }

    /// <summary>
    /// Rebuilds the stock combos, then restores saved selections; if restoring throws, the combos
    /// are rebuilt again with the same flag so they keep their default items and values.
    /// </summary>
    private void SetComBox(bool flag)
    {
        //设置联查单据类型下拉框
        setInitStockVoucherType(flag);
        //设置联查单据类型下拉框的值
        try
        {
            setPageVoucherTypeValue();
        }
        catch (Exception)
        {

            setInitStockVoucherType(flag);
        }
        
    }

    /// <summary>
    /// 设置联查单据类型下拉框的值
    /// </summary>
    public void setPageVoucherTypeValue()
    {
        // A combo is restored only when both its value key and its Name key exist. InitGrid seeds
        // only value keys, so nothing is restored until setVoucherTypeValue has recorded a choice
        // together with its caption.
        voucherTypeSelectValue = GetSessionValue("voucherTypeSelectValue");
        if (voucherTypeSelectValue != null)
        {
            try
            {
                if (voucherTypeSelectValue.ContainsKey("combConsignVoucherType") && voucherTypeSelectValue.ContainsKey("combConsignVoucherTypeName"))
                {
                    consignVoucherType.Value = voucherTypeSelectValue["combConsignVoucherType"];
                    consignVoucherType.Text = voucherTypeSelectValue["combConsignVoucherTypeName"];
                }
                if (voucherTypeSelectValue.ContainsKey("combSupplyVoucherType") && voucherTypeSelectValue.ContainsKey("combSupplyVoucherTypeName"))
                {
                    supplyVoucherType.Value = voucherTypeSelectValue["combSupplyVoucherType"];
                    supplyVoucherType.Text = voucherTypeSelectValue["combSupplyVoucherTypeName"];
                }
                if (voucherTypeSelectValue.ContainsKey("combProductVoucherType") && voucherTypeSelectValue.ContainsKey("combProductVoucherTypeName"))
                {
                    productVoucherType.Value = voucherTypeSelectValue["combProductVoucherType"];
                    productVoucherType.Text = voucherTypeSelectValue["combProductVoucherTypeName"];
                }
                if (voucherTypeSelectValue.ContainsKey("combOtherStockVoucherType") && voucherTypeSelectValue.ContainsKey("combOtherStockVoucherTypeName"))
                {
                    otherStockVoucherType.Value = voucherTypeSelectValue["combOtherStockVoucherType"];
                    otherStockVoucherType.Text = voucherTypeSelectValue["combOtherStockVoucherTypeName"];
                }
                if (voucherTypeSelectValue.ContainsKey("combConsignIssuanceVoucherType") && voucherTypeSelectValue.ContainsKey("combConsignIssuanceVoucherTypeName"))
                {
                    consignIssuanceVoucherType.Value = voucherTypeSelectValue["combConsignIssuanceVoucherType"];
                    consignIssuanceVoucherType.Text = voucherTypeSelectValue["combConsignIssuanceVoucherTypeName"];
                }
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Clears and refills each stock combo's items; the value "1" stands for all types, and flag
    /// true or an empty value resets the combo to it. The listed types follow the account:
    /// manufacturing adds material dispatch, product receive and manufacture order, and outsourcing
    /// adds the delegate and outsource vouchers. Account options are fetched again here rather than
    /// taken from the page fields.
    /// </summary>
    public void setInitStockVoucherType(bool flag)
    {
        consignVoucherType.EnumItems = new List<EnumItem>();
        consignVoucherType.EnumName = "con";
        if (string.IsNullOrEmpty(consignVoucherType.Value)||flag)
        {
            consignVoucherType.Value = "1";
            consignVoucherType.Text = GetGlobalResourceObject("SA", "ClientTip_All").ToString();
        }
       
        Ufida.T.EAP.CommonInterface.SystemManagement.AccountInfo accountInfoService = ServiceFactory.getService() as Ufida.T.EAP.CommonInterface.SystemManagement.AccountInfo;
        var accountInfoDTOOutSource = accountInfoService.GetAccountInfo("SM", "OutSource");
        var accountInfoDTO = accountInfoService.GetAccountInfo("SM", "Manufacture");
        supplyVoucherType.EnumItems = new List<EnumItem>();
        supplyVoucherType.EnumName = "sup";
        if (string.IsNullOrEmpty(supplyVoucherType.Value)||flag)
        {
            supplyVoucherType.Value = "1";
            supplyVoucherType.Text = GetGlobalResourceObject("SA", "ClientTip_All").ToString();
        }
        supplyVoucherType.AddItem(GetGlobalResourceObject("SA", "ClientTip_All").ToString(), "1");

        if (accountInfoDTO.Value == "1")
        {
            supplyVoucherType.AddItem(GetGlobalResourceObject("ST", "ClientTip_Common_MaterialDispatchVoucherEdit_title").ToString(), VoucherType.MaterialDispatch.ID.ToString());
        }
        if (accountInfoDTOOutSource.Value == "1")
        {
            supplyVoucherType.AddItem(VoucherType.DelegateDispatchVoucher.Name, VoucherType.DelegateDispatchVoucher.ID.ToString());
        }

        productVoucherType.EnumItems = new List<EnumItem>();
        productVoucherType.EnumName = "pro";
        // A product choice held in ViewState is applied first, but flag true or an empty value
        // still overrides it with all types.
        if (ViewState["selectedValue"] != null)
        {
            productVoucherType.Value = ViewState["selectedValue"].ToString();
            productVoucherType.Text =ViewState["selectedName"].ToString();
        }
        if (string.IsNullOrEmpty(productVoucherType.Value)||flag)
        {
            productVoucherType.Value = "1";
            productVoucherType.Text = GetGlobalResourceObject("SA", "ClientTip_All").ToString();
        }
        productVoucherType.AddItem(GetGlobalResourceObject("SA", "ClientTip_All").ToString(), "1");
        if (accountInfoDTO.Value == "1")
        {
            productVoucherType.AddItem(GetGlobalResourceObject("ST", "ClientTip_Common_ProductReceiveVoucherEdit_title").ToString(), VoucherType.ProductReceive.ID.ToString());
        }

        //通过获得会计科目的值是否为1,判断是否是制造业
        if (accountInfoDTO.Value == "1")
        {
            productVoucherType.AddItem(GetGlobalResourceObject("ST", "ClientTip_Common_ProductManufacture_title").ToString(), VoucherType.ManufactureOrder.ID.ToString());
        }
        if (accountInfoDTOOutSource.Value == "1")
        {
            productVoucherType.AddItem(VoucherType.OutSourceOrder.Name, VoucherType.OutSourceOrder.ID.ToString());
            productVoucherType.AddItem(VoucherType.DelegateReceiveVoucher.Name, VoucherType.DelegateReceiveVoucher.ID.ToString());
        }

        otherStockVoucherType.EnumItems = new List<EnumItem>();
        otherStockVoucherType.EnumName = "oth";
        if (string.IsNullOrEmpty(otherStockVoucherType.Value)||flag)
        {
            otherStockVoucherType.Value = "1";
            otherStockVoucherType.Text = GetGlobalResourceObject("SA", "ClientTip_All").ToString();
        }
        otherStockVoucherType.AddItem(GetGlobalResourceObject("SA", "ClientTip_All").ToString(), "1");
        otherStockVoucherType.AddItem(GetGlobalResourceObject("ST", "ClientTip_ReportUrlHelper_008").ToString(), VoucherType.OtherReceive.ID.ToString());
        otherStockVoucherType.AddItem(GetGlobalResourceObject("ST", "ClientTip_ReportUrlHelper_011").ToString(), VoucherType.OtherDispatchVoucher.ID.ToString());
        //报表中联查调拨单单据的类型id为33
        otherStockVoucherType.AddItem(GetGlobalResourceObject("ST", "ClientTip_Common_TransVoucher_title").ToString(), "33");
        

        consignIssuanceVoucherType.EnumItems = new List<EnumItem>();
        consignIssuanceVoucherType.EnumName = "cons";
        consignIssuanceVoucherType.Value = "1";
        if (string.IsNullOrEmpty(consignIssuanceVoucherType.Value) || flag)
        {
            consignIssuanceVoucherType.Value = "1";
            consignIssuanceVoucherType.Text = GetGlobalResourceObject("SA", "ClientTip_All").ToString();
        }
        consignIssuanceVoucherType.AddItem(GetGlobalResourceObject("SA", "ClientTip_All").ToString(), "1");
        // Every stock combo ends hidden; callers then clear the display style of the combo for the
        // active stock group, which is also how getRefVoucherType identifies the active one.
        setAllComBoxVisableFalse();
    }

    /// <summary>
    /// Hides through the CSS display style rather than Visible, so the combos still render and
    /// their style can be tested later in the request.
    /// </summary>
    private void setAllComBoxVisableFalse() 
    {
        consignVoucherType.Style[HtmlTextWriterStyle.Display] = "none";
        supplyVoucherType.Style[HtmlTextWriterStyle.Display] = "none";
        productVoucherType.Style[HtmlTextWriterStyle.Display] = "none";
        otherStockVoucherType.Style[HtmlTextWriterStyle.Display] = "none";
        consignIssuanceVoucherType.Style[HtmlTextWriterStyle.Display] = "none";

    }
    /// <summary>
    /// Builds the sale and purchase combos and resets both to all ("1") regardless of flag; flag
    /// only governs the stock combos through SetComBox. It then seeds default tabs, shows or hides
    /// the product tabs by account options, and during a replay restores the combos from session.
    /// </summary>
    private void InitComBox(bool flag)
    {
        combSaleVoucherType.EnumItems = new List<EnumItem>();
        combSaleVoucherType.EnumName = "sale";
        combSaleVoucherType.Value = "1";
        combSaleVoucherType.Text = GetGlobalResourceObject("SA", "ClientTip_All").ToString();
        combSaleVoucherType.AddItem(GetGlobalResourceObject("SA", "ClientTip_All").ToString(), "1");
        combSaleVoucherType.AddItem(GetGlobalResourceObject("SA", "ClientTip_SaleOrderEdit_EditTitle").ToString(), VoucherType.SaleOrder.ID.ToString());
        combSaleVoucherType.AddItem(GetGlobalResourceObject("SA", "ClientTip_SaleDeliveryEdit_EditTitle").ToString(), VoucherType.SaleDelivery.ID.ToString());
        combSaleVoucherType.AddItem(GetGlobalResourceObject("SA", "ClientTip_SaleInvoiceEdit_EditTitle").ToString(), VoucherType.SaleInvoice.ID.ToString());
        // Sale out is offered only when the service reports no sale workflow, and purchase receive
        // only when it reports no purchase workflow.
        if (!saleOrderTraceToolService.IsSAWorkFlow())
        {
          combSaleVoucherType.AddItem(GetGlobalResourceObject("SA", "ClientTip_Common_SaleDispatchVoucherEdit").ToString(), VoucherType.SaleOut.ID.ToString());
        }
        combSaleVoucherType.AddItem(GetGlobalResourceObject("SA", "ClientTip_ReceiveVoucherEdit_EditTitle").ToString(),
                                            VoucherType.ArapReceive.ID.ToString());
        combSaleVoucherType.AddItem(GetGlobalResourceObject("SA", "ClientTip_IncomeVoucherEdit_EditTitle").ToString(),
                                     VoucherType.IncomeVoucher.ID.ToString());
        combSaleVoucherType.AddItem(
            GetGlobalResourceObject("SA", "ClientTip_ExpenseVoucherEdit_EditTitle").ToString(),
            VoucherType.ExpenseVoucher.ID.ToString());
        // One item can stand for several voucher types: its value is three type IDs joined by
        // commas, and that whole string is passed on as the selected type.
        combSaleVoucherType.AddItem(
        GetGlobalResourceObject("SA", "ClientTip_StrikeBalance_EditTitle").ToString(),
           VoucherType.ArapPreReciveToRecive.ID.ToString() + ","
           + VoucherType.ArapReciveToPayment.ID.ToString() + ","
           + VoucherType.ArapReciveToRecive.ID.ToString());
        combPurchaseVoucherType.EnumItems = new List<EnumItem>();
        combPurchaseVoucherType.EnumName = "pu";
        combPurchaseVoucherType.Value = "1";
        combPurchaseVoucherType.Text = GetGlobalResourceObject("SA", "ClientTip_All").ToString();
        combPurchaseVoucherType.AddItem(GetGlobalResourceObject("SA", "ClientTip_All").ToString(), "1");
        combPurchaseVoucherType.AddItem(
            GetGlobalResourceObject("PU", "ClientTip_PurchaseOrderEdit_EditTitle").ToString(),
            VoucherType.PurchaseOrder.ID.ToString());
        combPurchaseVoucherType.AddItem(
            GetGlobalResourceObject("PU", "ClientTip_Common_PurchaseArrival").ToString(),
            VoucherType.PurchaseArrival.ID.ToString());
        combPurchaseVoucherType.AddItem(GetGlobalResourceObject("PU", "ClientTip_PurchaseInvoiceEdit_EditTitle").ToString(), VoucherType.PurchaseInvoice.ID.ToString());
        // Purchase requisition is listed only when SCMOption.StdIERP() returns false.
        if (!SCMOption.StdIERP())
        {
          combPurchaseVoucherType.AddItem(GetGlobalResourceObject("SA", "ClientTip_Common_PurchaseRequisitionEdit").ToString(), VoucherType.PurchaseRequisition.ID.ToString());
        }

         if (!saleOrderTraceToolService.IsPUWorkFlow())
         {
           combPurchaseVoucherType.AddItem(GetGlobalResourceObject("ST", "ClientTip_Common_PurchaseReceiveVoucherEdit_title").ToString(), VoucherType.PurchaseReceive.ID.ToString());
         }
        combPurchaseVoucherType.AddItem(GetGlobalResourceObject("SA", "ClientTip_PaymentVoucherList_EditTitle").ToString(), VoucherType.ArapPayment.ID.ToString());
        combPurchaseVoucherType.AddItem(GetGlobalResourceObject("SA", "ClientTip_ExpenseVoucherEdit_EditTitle").ToString(), VoucherType.ExpenseVoucher.ID.ToString());
        combPurchaseVoucherType.AddItem(GetGlobalResourceObject("SA", "ClientTip_StrikeBalance_EditTitle").ToString(),
            VoucherType.ArapPrePaymentToPayment.ID.ToString() + ","
           + VoucherType.ArapReciveToPayment.ID.ToString() + ","
           + VoucherType.ArapPaymentToPayment.ID.ToString());


        SetComBox(flag);
        // The tabs dictionary may be null or lack keys on first use; the defaults tabSaleInfo and
        // tabProductInfo are added only for missing keys.
        tabs = GetQuaryParameters("tabs");
        tabStockMpSelected = GetSessionValue("tabStockMpSelected");
        if (tabStockMpSelected == null)
        {
            tabStockMpSelected = new Dictionary<string, string>();
        }
        if (tabs == null)
        {
            tabs = new Dictionary<string, object>();
        }
        if (!tabs.ContainsKey("SaAndPu"))
        {
            tabs.Add("SaAndPu", "tabSaleInfo");
        }
        if (!tabs.ContainsKey("ST"))
        {
            tabs.Add("ST", "tabProductInfo");
        }
        Ufida.T.EAP.CommonInterface.SystemManagement.AccountInfo accountInfoService = ServiceFactory.getService() as Ufida.T.EAP.CommonInterface.SystemManagement.AccountInfo;
        var accountInfoDTO = accountInfoService.GetAccountInfo("SM", "Manufacture");
        // Product tabs are hidden only when neither manufacturing nor outsourcing is on, and other
        // stock then becomes the default group; the indexer assignment also covers a key that is
        // missing.
        if (!isManufacture && !OutSource)
        {
            //制造业的产品明显和单据不显示
            tabProductInfo.Visible = false;
            tabProductVoucher.Visible = false;
            if (!tabStockMpSelected.ContainsKey("tabStockMpSelected"))
            {
                
                tabStockMpSelected["tabStockMpSelected"] = "tabOtherStockInfo";
            }
            otherStockVoucherType.Style[HtmlTextWriterStyle.Display] = "";
        }
        else
        {
            //制造业的产品明显和单据显示
            tabProductInfo.Visible = true;
            tabProductVoucher.Visible = true;
            productVoucherType.Style[HtmlTextWriterStyle.Display] = "";
            if (!tabStockMpSelected.ContainsKey("tabStockMpSelected"))
            {
                
                tabStockMpSelected["tabStockMpSelected"] = "tabProductInfo";
            }
        }
        Dictionary<string, string> controlNames = new Dictionary<string, string>();
        controlNames.Add(tabSaleVoucher.ID, "");
        controlNames.Add(tabPurchaseVoucher.ID, "");
        controlNames.Add(tabProductVoucher.ID, "");
        controlNames.Add(tabSupplyVoucher.ID, "");
        controlNames.Add(tabOtherStockVoucher.ID, "");
        // During a replay the sale, purchase and active stock combos are restored from session
        // after being rebuilt above.
        if (contexSession["IsAjaxRquest"] != null && Convert.ToBoolean(contexSession["IsAjaxRquest"]))
        {
            SetSaAndPuVoucherType();
        }
    }

    /// <summary>
    /// Seeds tabs["tab"] with the voucher tab of the default stock group and saves the dictionary,
    /// creating it when absent, so later tabs["tab"] lookups in SetVoucherTypeByTabGroup and
    /// SetGridByVoucherType find the key.
    /// </summary>
    private void InitComStockViewState()
    {
        tabs = GetQuaryParameters("tabs");
        if (tabs == null)
        {
            tabs = new Dictionary<string, object>();
        }
        if (!isManufacture)
        {
            if (!tabs.ContainsKey("tab"))
            {
                tabs.Add("tab", "tabOtherStockVoucher");
            }
        }
        else
        {
            if (!tabs.ContainsKey("tab"))
            {
                tabs["tab"] = "tabProductVoucher";
            }
        }
        contexSession["tabs"] = tabs;
    }

    /// <summary>
    /// Emits one JavaScript global per relation caption, each taken from the SA resources and
    /// wrapped in single quotes, plus the onBeforeCreateTab template; registering under fixed type
    /// and key pairs means a block is added once per request.
    /// </summary>
    private void ResponseScript()
    {
        StringBuilder builder = new StringBuilder();

        builder.Append("var SaleOrderTrace_SaleOrder_Relation='" + GetGlobalResourceObject("SA", "SaleOrderTrace_SaleOrder_Relation").ToString() + "';");
        builder.Append("var SaleOrderTrace_SaleDelivery_Relation='" + GetGlobalResourceObject("SA", "SaleOrderTrace_SaleDelivery_Relation").ToString() + "';");
        builder.Append("var SaleOrderTrace_SaleInvoice_Relation='" + GetGlobalResourceObject("SA", "SaleOrderTrace_SaleInvoice_Relation").ToString() + "';");
        builder.Append("var SaleOrderTrace_SaleOut_Relation='" + GetGlobalResourceObject("SA", "SaleOrderTrace_SaleOut_Relation").ToString() + "';");
        builder.Append("var SaleOrderTrace_OtherDispatch_Relation='" + GetGlobalResourceObject("SA", "SaleOrderTrace_OtherDispatch_Relation").ToString() + "';");
        builder.Append("var SaleOrderTrace_ArapReceive_Relation='" + GetGlobalResourceObject("SA", "SaleOrderTrace_ArapReceive_Relation").ToString() + "';");
        builder.Append("var SaleOrderTrace_ArapPreReceiveToReceive_Relation='" + GetGlobalResourceObject("SA", "SaleOrderTrace_ArapPreReceiveToReceive_Relation").ToString() + "';");
        builder.Append("var SaleOrderTrace_ArapReceiveToPayment_Relation='" + GetGlobalResourceObject("SA", "SaleOrderTrace_ArapReceiveToPayment_Relation").ToString() + "';");
        builder.Append("var SaleOrderTrace_PurchaseOrder_Relation='" + GetGlobalResourceObject("SA", "SaleOrderTrace_PurchaseOrder_Relation").ToString() + "';");
        builder.Append("var SaleOrderTrace_PurchaseArrival_Relation='" + GetGlobalResourceObject("SA", "SaleOrderTrace_PurchaseArrival_Relation").ToString() + "';");
        builder.Append("var SaleOrderTrace_PurchaseInvoice_Relation='" + GetGlobalResourceObject("SA", "SaleOrderTrace_PurchaseInvoice_Relation").ToString() + "';");
        builder.Append("var SaleOrderTrace_PurchaseReceive_Relation='" + GetGlobalResourceObject("SA", "SaleOrderTrace_PurchaseReceive_Relation").ToString() + "';");
        builder.Append("var SaleOrderTrace_OtherReceive_Relation='" + GetGlobalResourceObject("SA", "SaleOrderTrace_OtherReceive_Relation").ToString() + "';");
        builder.Append("var SaleOrderTrace_ArapPaymment_Relation='" + GetGlobalResourceObject("SA", "SaleOrderTrace_ArapPaymment_Relation").ToString() + "';");
        builder.Append("var SaleOrderTrace_ArapPrePaymentToPayment_Relation='" + GetGlobalResourceObject("SA", "SaleOrderTrace_ArapPrePaymentToPayment_Relation").ToString() + "';");
        builder.Append("var SaleOrderTrace_ProductReceive_Relation='" + GetGlobalResourceObject("SA", "SaleOrderTrace_ProductReceive_Relation").ToString() + "';");
        builder.Append("var SaleOrderTrace_MaterialDispatch_Relation='" + GetGlobalResourceObject("SA", "SaleOrderTrace_MaterialDispatch_Relation").ToString() + "';");
        builder.Append("var SaleOrderTrace_OrigPurchaseArrival_Relation='" + GetGlobalResourceObject("SA", "SaleOrderTrace_OrigPurchaseArrival_Relation").ToString() + "';");
        builder.Append("var SaleOrderTrace_OrigPurchaseReceive_Relation='" + GetGlobalResourceObject("SA", "SaleOrderTrace_OrigPurchaseReceive_Relation").ToString() + "';");
        builder.Append("var SaleOrderTrace_OrigSaleDelivery_Relation='" + GetGlobalResourceObject("SA", "SaleOrderTrace_OrigSaleDelivery_Relation").ToString() + "';");
        builder.Append("var SaleOrderTrace_OrigSaleOut_Relation='" + GetGlobalResourceObject("SA", "SaleOrderTrace_OrigSaleOut_Relation").ToString() + "';");
        builder.Append("var SaleOrderTrace_PurchaseRequest_Relation='" + GetGlobalResourceObject("SA", "SaleOrderTrace_PurchaseRequest_Relation").ToString() + "';");
        builder.Append("var SaleOrderTrace_Expense_Relation='" + GetGlobalResourceObject("SA", "SaleOrderTrace_Expense_Relation").ToString() + "';");
        builder.Append("var SaleOrderTrace_Income_Relation='" + GetGlobalResourceObject("SA", "SaleOrderTrace_Income_Relation").ToString() + "';");
        builder.Append("var SaleOrderTrace_ProductManufacture_Relation='" + GetGlobalResourceObject("SA", "SaleOrderTrace_ProductManufacture_Relation").ToString() + "';");
        ClientScript.RegisterClientScriptBlock(GetType(), "TabTitleScript", "<script type='text/javascript'>" + builder.ToString() + "</script>");
        ClientScript.RegisterClientScriptBlock(typeof(Page), "onBeforeCreateTab", PagePreConditionManager.OnbeforcreatetabTemplate, true); 
    }


    /// <summary>
    /// Connects client handlers by name: tab selection in both strips goes to OnTabClicked, a
    /// double-click on each voucher grid to its own handler, and every pager's server event to
    /// PageIndexChanged. Link-column handlers are added only while IsLinkInventoryCentre is true.
    /// </summary>
    private void RegisterEvent()
    {
        salePurchaseRadTabStrip.OnClientTabSelected = "OnTabClicked";
        stockMpRadTabStrip.OnClientTabSelected = "OnTabClicked";

        gridSaleVoucher.OnRowDblClicked = "OnSaleVoucherGridDblClick";
        gridPurchaseVoucher.OnRowDblClicked = "OnPurchaseVoucherGridDblClick";
        gridProductVoucher.OnRowDblClicked = "OnProductVoucherGridDblClick";
        gridSupplyVoucher.OnRowDblClicked = "OnSupplyVoucherGridDblClick";
        gridConsignVoucher.OnRowDblClicked = "OnConsignVoucherGridDblClick";
        gridConsignIssuanceVoucher.OnRowDblClicked = "OnConsignIssuanceVoucherGridDblClick";
        gridOtherStockVoucher.OnRowDblClicked = "OnOtherStockVoucherGridDblClick";

        gridSaleInfoPager.PageIndexChanged += new Ufida.T.BAP.Web.UIControl.PageIndexChangedEventHandler(PageIndexChanged);
        gridSaleVoucherPager.PageIndexChanged += new Ufida.T.BAP.Web.UIControl.PageIndexChangedEventHandler(PageIndexChanged);
        gridPurchaseVoucherPager.PageIndexChanged += new Ufida.T.BAP.Web.UIControl.PageIndexChangedEventHandler(PageIndexChanged);
        gridPurchaseInfoPager.PageIndexChanged += new Ufida.T.BAP.Web.UIControl.PageIndexChangedEventHandler(PageIndexChanged);
        gridProductInfoPager.PageIndexChanged += new Ufida.T.BAP.Web.UIControl.PageIndexChangedEventHandler(PageIndexChanged);
        gridProductVoucherPager.PageIndexChanged += new Ufida.T.BAP.Web.UIControl.PageIndexChangedEventHandler(PageIndexChanged);
        gridSupplyInfoPager.PageIndexChanged += new Ufida.T.BAP.Web.UIControl.PageIndexChangedEventHandler(PageIndexChanged);
        gridSupplyVoucherPager.PageIndexChanged += new Ufida.T.BAP.Web.UIControl.PageIndexChangedEventHandler(PageIndexChanged);
        gridConsignInfoPager.PageIndexChanged += new Ufida.T.BAP.Web.UIControl.PageIndexChangedEventHandler(PageIndexChanged);
        gridConsignVoucherPager.PageIndexChanged += new Ufida.T.BAP.Web.UIControl.PageIndexChangedEventHandler(PageIndexChanged);
        gridConsignIssuanceInfoPager.PageIndexChanged += new Ufida.T.BAP.Web.UIControl.PageIndexChangedEventHandler(PageIndexChanged);
        gridConsignIssuanceVoucherPager.PageIndexChanged += new Ufida.T.BAP.Web.UIControl.PageIndexChangedEventHandler(PageIndexChanged);
        gridOtherStockInfoPager.PageIndexChanged += new Ufida.T.BAP.Web.UIControl.PageIndexChangedEventHandler(PageIndexChanged);
        gridOtherStockVoucherPager.PageIndexChanged += new Ufida.T.BAP.Web.UIControl.PageIndexChangedEventHandler(PageIndexChanged);

        //联查库存中心
        if (IsLinkInventoryCentre)
        {
            RegisterLinkInventoryCentreEvent(gridSaleInfo);
            RegisterLinkInventoryCentreEvent(gridSaleVoucher);
            RegisterLinkInventoryCentreEvent(gridPurchaseInfo);
            RegisterLinkInventoryCentreEvent(gridPurchaseVoucher);
            RegisterLinkInventoryCentreEvent(gridProductInfo);
            RegisterLinkInventoryCentreEvent(gridProductVoucher);
            RegisterLinkInventoryCentreEvent(gridSupplyInfo);
            RegisterLinkInventoryCentreEvent(gridSupplyVoucher);
            RegisterLinkInventoryCentreEvent(gridOtherStockInfo);
            RegisterLinkInventoryCentreEvent(gridOtherStockVoucher);

            //联查客户中心
            RegisterLinkCustomerCentreEvent(gridSaleVoucher);
        }
    }

    /// <summary>
    /// 注册联查库存中心事件
    /// </summary>
    /// <param name="grid"></param>
    private void RegisterLinkInventoryCentreEvent(MelverelGrid grid)
    {
        // Splits the comma list and marks each matching LinkColumn; names that do not resolve to a
        // LinkColumn are skipped by the as-cast. For gridSaleInfo the list is just InventoryName.
        string linkFields = GetLinkFields(grid.ID, "InventoryCentre");
        string[] fields = linkFields.Split(',');
        foreach (string field in fields)
        {
            LinkColumn linkColumn = grid.Columns.FromColumnName(field) as LinkColumn;
            if (linkColumn != null)
            {
                linkColumn.OnClientClick = "LinkInventoryCentre";
            }
        }
    }

    /// <summary>
    /// 注册联查客户中心事件
    /// </summary>
    /// <param name="grid"></param>
    private void RegisterLinkCustomerCentreEvent(MelverelGrid grid)
    {        
        // Same as the inventory variant but for customer fields; of the grids shown, only
        // gridSaleVoucher is registered, with CustomerCode and CustomerName.
        string linkFields = GetLinkFields(grid.ID, "CustomerCentre");
        string[] fields = linkFields.Split(',');
        foreach (string field in fields)
        {
            LinkColumn linkColumn = grid.Columns.FromColumnName(field) as LinkColumn;
            if (linkColumn != null)
            {
                linkColumn.OnClientClick = "LinkCustomerCentre";
            }
        }
    }

    /// <summary>
    /// Locates the grid as the second child of the pager's parent container, so the markup must
    /// keep that layout. The pager's page index is one-based and is passed on as zero-based:
    /// clicking page 3 binds index 2, and the Bind method sets the pager back to 3. The new page
    /// size is stored on the grid in session for BindGrid.
    /// </summary>
    private void PageIndexChanged(object source, Ufida.T.BAP.Web.UIControl.PageIndexChangedEventArgs e)
    {

        SetGridByPage(((System.Web.UI.Control)source).Parent.Controls[1] as MelverelGrid, e.PageSize, e.CurrentPageIndex - 1);
        MelverelGrid thisGrid = ((System.Web.UI.Control)source).Parent.Controls[1] as MelverelGrid;
        thisGrid.PageSize = e.PageSize;
        SetObjectToSession(thisGrid.ID, thisGrid);
        // Restores the sale, purchase and active stock combo selections from session after the
        // page change.
        SetSaAndPuVoucherType();
    }


    /// <summary>
    /// 绑定表格
    /// </summary>
    /// <param name="queryParameters"></param>
    private void BindGrid(Dictionary<string, object> queryParameters)
    {
        // Binds only the grid behind the selected tab in each strip, always at page index 0 with
        // the grid's stored page size; other grids are bound later by paging, type changes or
        // LoadLazyData.
        try
        {            
            if (!TPContext.Current.User.IsLogin)
            {
                throw new SessionException();
            }
            // SetVoucherTypeToSession seeds both keys on each load, so these lookups find them;
            // the stored "1" for all types becomes an empty filter.
            saleOrderAndPurchaseVoucherTypeValue = GetSessionValue("saleOrderAndPurchaseVoucherTypeValue");
            string saleOrderVoucherType = saleOrderAndPurchaseVoucherTypeValue["saleOrderSelectValue"] == "1" ? "" : saleOrderAndPurchaseVoucherTypeValue["saleOrderSelectValue"];
            string purchaseVoucherType = saleOrderAndPurchaseVoucherTypeValue["purchaseSelectValue"] == "1" ? "" : saleOrderAndPurchaseVoucherTypeValue["purchaseSelectValue"];
            GetSessionValue("tabStockMpSelected");
            voucherTypeSelectValue = GetSessionValue("voucherTypeSelectValue");
            string productVoucherType = voucherTypeSelectValue["combProductVoucherType"];
            string supplyVoucherType = voucherTypeSelectValue["combSupplyVoucherType"];
            string otherStockVoucherType = voucherTypeSelectValue["combOtherStockVoucherType"];
            // The selected tab IDs come from the strips after SetTab and InitTab have applied the
            // session selection earlier in the load.
            string SaAndPuControl = salePurchaseRadTabStrip.SelectedTab.ID;
            string StockMpControl = stockMpRadTabStrip.SelectedTab.ID;
            switch (SaAndPuControl)
            {
                case "tabSaleInfo":
                    BindSaleInfoGrid(saleOrderVoucherType, queryParameters, GetGridPageSize(GetObjectFromSession(saleInfoID) as MelverelGrid), 0, false);
                    break;
                case "tabSaleVoucher":
                    BindSaleVoucherGrid(saleOrderVoucherType, queryParameters, GetGridPageSize(GetObjectFromSession(saleVoucherID) as MelverelGrid), 0, false);
                    break;
                case "tabPurchaseInfo":
                    BindPurchaseInfoGrid(purchaseVoucherType, queryParameters, GetGridPageSize(GetObjectFromSession(purchaseInfoID) as MelverelGrid), 0, false);
                    break;
                case "tabPurchaseVoucher":
                    BindPurchaseVoucherGrid(purchaseVoucherType, queryParameters, GetGridPageSize(GetObjectFromSession(purchaseVoucherID) as MelverelGrid), 0, false);
                    break;
                default:
                    break;
            }
            //当是制造业的时候绑定产品的明细和单据
            Ufida.T.EAP.CommonInterface.SystemManagement.AccountInfo accountInfoService = ServiceFactory.getService() as Ufida.T.EAP.CommonInterface.SystemManagement.AccountInfo;
            var accountInfoDTO = accountInfoService.GetAccountInfo("SM", "Manufacture");
            // Product and supply grids are bound only while isManufacture is true; the other-stock
            // switch below is independent of it.
            if (isManufacture)
            {
                //产品的明细和单据
                switch (StockMpControl)
                {
                    case "tabProductInfo":
                        BindProductInfoGrid(productVoucherType, queryParameters, GetGridPageSize(GetObjectFromSession(productInfoID) as MelverelGrid), 0, false);
                        break;
                    case "tabProductVoucher":
                        BindProductVoucherGrid(productVoucherType, queryParameters, GetGridPageSize(GetObjectFromSession(productVoucherID) as MelverelGrid), 0, false);
                        break;
                    case "tabSupplyInfo":
                        BindSupplyInfoGrid(supplyVoucherType, queryParameters, GetGridPageSize(GetObjectFromSession(supplyInfoID) as MelverelGrid), 0, false);
                        break;
                    case "tabSupplyVoucher":
                        BindSupplyVoucherGrid(supplyVoucherType, queryParameters, GetGridPageSize(GetObjectFromSession(supplyVoucherID) as MelverelGrid), 0, false);
                        break;
                    default:
                        break;
                }
            }
            switch (StockMpControl)
            {
                case "tabOtherStockInfo":
                    BindOtherStockInfoGrid(otherStockVoucherType, queryParameters, GetGridPageSize(GetObjectFromSession(otherInfoID) as MelverelGrid), 0, false);
                    break;
                case "tabOtherStockVoucher":
                    BindOtherStockVoucherGrid(otherStockVoucherType, queryParameters, GetGridPageSize(GetObjectFromSession(otherVoucherID) as MelverelGrid), 0, false);
                    break;
                default:
                    break;
            }
            
           
        }
        catch (Exception e)
        {
            HandleException(e);
        }
    }

    /// <summary>
    /// Public with the shared signature (type filter, query parameters, page size, zero-based page
    /// index, cache flag) because SetGridByPage, SetGridByVoucherType and LoadLazyGrid call
    /// Bind…Grid methods by name through Type.GetMethod, which finds public methods only. Returns
    /// [DataTable, total pages, total count, one-based page]; the info grids pass no type filter to
    /// the service.
    /// </summary>
    public object[] BindSaleInfoGrid(string stockVoucherType, Dictionary<string, object> queryParameters, int pageSize, int pageIndex, bool isUseCache)
    {
        object[] valueArray = new object[4];
        thisGridSaleInfo = GetObjectFromSession(saleInfoID) as MelverelGrid;
        thisGridSaleInfoPager = GetObjectFromSession(saleInfoPagerID) as GridPager;
        int totalPage, totalCount;
        // The sort order comes from the user's column set for this grid, resolved by
        // GetOrderFields from the grid ID.
        DataTable dt = saleOrderTraceToolService.FindSaleInfor(queryParameters, pageSize, pageIndex, out totalPage, out totalCount, GetOrderFields(thisGridSaleInfo));
        thisGridSaleInfoPager.TotalPage = totalPage;
        thisGridSaleInfoPager.TotalCount = totalCount;
        //设置每页几条
        thisGridSaleInfoPager.PageSize = pageSize;

        // A single page of results forces page 1; otherwise the pager shows pageIndex + 1. For
        // example index 2 shows page 3, while a request for index 4 when only one page remains
        // shows page 1.
        if (totalPage == 1)
        {
            thisGridSaleInfoPager.PageIndex = 1;

        }
        else
        {
            thisGridSaleInfoPager.PageIndex = pageIndex + 1;
        }
        thisGridSaleInfo.DataSource = dt;
        thisGridSaleInfo.DataBind();
        valueArray.SetValue(dt, 0);
        valueArray.SetValue(totalPage, 1);
        valueArray.SetValue(totalCount, 2);
        if (totalPage == 1)
        {
            valueArray.SetValue(1, 3);

        }
        else
        {
            valueArray.SetValue(pageIndex + 1, 3);
        }
        // Stores the bound grid and pager back so the next request reads them with this data and
        // these counts.
        SetObjectToSession(saleInfoID, thisGridSaleInfo);
        SetObjectToSession(saleInfoPagerID, thisGridSaleInfoPager);



        return valueArray;
    }

    /// <summary>
    /// Same pattern as BindSaleInfoGrid, but the type chosen in the sale combo narrows the query;
    /// an empty string means all types.
    /// </summary>
    public object[] BindSaleVoucherGrid(string saleVoucherType, Dictionary<string, object> queryParameters, int pageSize, int pageIndex, bool isUseCache)
    {
        thisGridSaleVoucher = GetObjectFromSession(saleVoucherID) as MelverelGrid;
        thisGridSaleVoucherPager = GetObjectFromSession(saleVoucherPagerID) as GridPager;
        int totalPage, totalCount;
        object[] valueArray = new object[4];
        DataTable dt = saleOrderTraceToolService.FindSaleVoucher(saleVoucherType, queryParameters, pageSize, pageIndex, out totalPage, out totalCount, GetOrderFields(thisGridSaleVoucher));
        valueArray.SetValue(dt, 0);
        valueArray.SetValue(totalPage, 1);
        valueArray.SetValue(totalCount, 2);
        if (totalPage == 1)
        {
            valueArray.SetValue(1, 3);

        }
        else
        {
            valueArray.SetValue(pageIndex + 1, 3);
        }

        thisGridSaleVoucherPager.TotalPage = totalPage;
        thisGridSaleVoucherPager.TotalCount = totalCount;
        //设置每页几条
        thisGridSaleVoucherPager.PageSize = pageSize;
        if (totalPage == 1)
        {
            thisGridSaleVoucherPager.PageIndex = 1;

        }
        else
        {
            thisGridSaleVoucherPager.PageIndex = pageIndex + 1;
        }
        thisGridSaleVoucher.DataSource = dt;
        thisGridSaleVoucher.DataBind();
        SetObjectToSession(saleVoucherID, thisGridSaleVoucher);
        SetObjectToSession(saleVoucherPagerID, thisGridSaleVoucherPager);
        return valueArray;
    }

    /// <summary>
    /// Purchase detail rows; like the sale info grid it takes a type argument only to match the
    /// shared signature and does not pass it to the service.
    /// </summary>
    public object[] BindPurchaseInfoGrid(string stockVoucherType, Dictionary<string, object> queryParameters, int pageSize, int pageIndex, bool isUseCache)
    {
        thisGridPurchaseInfo = GetObjectFromSession(purchaseInfoID) as MelverelGrid;
        thisGridPurchaseInfoPager = GetObjectFromSession(purchaseInfoPagerID) as GridPager;
        int totalPage, totalCount;
        DataTable dt = saleOrderTraceToolService.FindPurchaseInfor(queryParameters, pageSize, pageIndex, out totalPage, out totalCount, GetOrderFields(thisGridPurchaseInfo));
        object[] valueArray = new object[4];
        valueArray.SetValue(dt, 0);
        valueArray.SetValue(totalPage, 1);
        valueArray.SetValue(totalCount, 2);
        if (totalPage == 1)
        {
            valueArray.SetValue(1, 3);

        }
        else
        {
            valueArray.SetValue(pageIndex + 1, 3);
        }
        thisGridPurchaseInfoPager.TotalPage = totalPage;
        thisGridPurchaseInfoPager.TotalCount = totalCount;
        //设置每页几条
        thisGridPurchaseInfoPager.PageSize = pageSize;

        if (totalPage == 1)
        {
            thisGridPurchaseInfoPager.PageIndex = 1;

        }
        else
        {
            thisGridPurchaseInfoPager.PageIndex = pageIndex + 1;
        }

        thisGridPurchaseInfo.DataSource = dt;
        thisGridPurchaseInfo.DataBind();
        SetObjectToSession(purchaseInfoID, thisGridPurchaseInfo);
        SetObjectToSession(purchaseInfoPagerID, thisGridPurchaseInfoPager);
        return valueArray;
    }

    /// <summary>
    /// Purchase vouchers narrowed by the purchase combo's type, which may be a comma-joined list
    /// for the strike-balance item.
    /// </summary>
    public object[] BindPurchaseVoucherGrid(string purchaseVoucherType, Dictionary<string, object> queryParameters, int pageSize, int pageIndex, bool isUseCache)
    {
        thisGridPurchaseVoucher = GetObjectFromSession(purchaseVoucherID) as MelverelGrid;
        thisGridPurchaseVoucherPager = GetObjectFromSession(purchaseVoucherPagerID) as GridPager;
        int totalPage, totalCount;
        DataTable dt = saleOrderTraceToolService.FindPurchaseVoucher(purchaseVoucherType, queryParameters, pageSize, pageIndex, out totalPage, out totalCount, GetOrderFields(thisGridPurchaseVoucher));
        thisGridPurchaseVoucherPager.TotalPage = totalPage;
        thisGridPurchaseVoucherPager.TotalCount = totalCount;
        //设置每页几条
        thisGridPurchaseVoucherPager.PageSize = pageSize;
        if (totalPage == 1)
        {
            thisGridPurchaseVoucherPager.PageIndex = 1;

        }
        else
        {
            thisGridPurchaseVoucherPager.PageIndex = pageIndex + 1;
        }
        thisGridPurchaseVoucher.DataSource = dt;
        thisGridPurchaseVoucher.DataBind();
        object[] valueArray = new object[4];
        valueArray.SetValue(dt, 0);
        valueArray.SetValue(totalPage, 1);
        valueArray.SetValue(totalCount, 2);
        if (totalPage == 1)
        {
            valueArray.SetValue(1, 3);

        }
        else
        {
            valueArray.SetValue(pageIndex + 1, 3);
        }
        SetObjectToSession(purchaseVoucherID, thisGridPurchaseVoucher);
        SetObjectToSession(purchaseVoucherPagerID, thisGridPurchaseVoucherPager);
        return valueArray;
    }

    /// <summary>
    /// Product detail grid, bound by BindGrid only while isManufacture is true; no type filter is
    /// passed to the service.
    /// </summary>
    public object[] BindProductInfoGrid(string productVoucherType, Dictionary<string, object> queryParameters, int pageSize, int pageIndex, bool isUseCache)
    {
        thisGridProductInfo = GetObjectFromSession(productInfoID) as MelverelGrid;
        thisGridProductInfoPager = GetObjectFromSession(productInfoPagerID) as GridPager;
        int totalPage, totalCount;
        DataTable dt = saleOrderTraceToolService.FindProductInfor(queryParameters, pageSize, pageIndex, out totalPage, out totalCount, GetOrderFields(thisGridProductInfo));
        thisGridProductInfoPager.TotalPage = totalPage;
        thisGridProductInfoPager.TotalCount = totalCount;
        //设置每页几条
        thisGridProductInfoPager.PageSize = pageSize;
        if (totalPage == 1)
        {
            thisGridProductInfoPager.PageIndex = 1;

        }
        else
        {
            thisGridProductInfoPager.PageIndex = pageIndex + 1;
        }
        thisGridProductInfo.DataSource = dt;
        thisGridProductInfo.DataBind();
        object[] valueArray = new object[4];
        valueArray.SetValue(dt, 0);
        valueArray.SetValue(totalPage, 1);
        valueArray.SetValue(totalCount, 2);
        if (totalPage == 1)
        {
            valueArray.SetValue(1, 3);

        }
        else
        {
            valueArray.SetValue(pageIndex + 1, 3);
        }
        SetObjectToSession(productInfoID, thisGridProductInfo);
        SetObjectToSession(productInfoPagerID, thisGridProductInfoPager);
        return valueArray;
    }

    /// <summary>
    /// Product vouchers filtered by the product combo's value, e.g. the product receive or
    /// manufacture order type ID, or an empty string for all.
    /// </summary>
    public object[] BindProductVoucherGrid(string stockVoucherType, Dictionary<string, object> queryParameters, int pageSize, int pageIndex, bool isUseCache)
    {
        thisGridProductVoucher = GetObjectFromSession(productVoucherID) as MelverelGrid;
        thisGridProductVoucherPager = GetObjectFromSession(productVoucherPagerID) as GridPager;
        int totalPage, totalCount;
        DataTable dt = saleOrderTraceToolService.FindProductVoucher(stockVoucherType, queryParameters, pageSize, pageIndex, out totalPage, out totalCount, GetOrderFields(thisGridProductVoucher));
        thisGridProductVoucherPager.TotalPage = totalPage;
        thisGridProductVoucherPager.TotalCount = totalCount;
        //设置每页几条
        thisGridProductVoucherPager.PageSize = pageSize;
        if (totalPage == 1)
        {
            thisGridProductVoucherPager.PageIndex = 1;

        }
        else
        {
            thisGridProductVoucherPager.PageIndex = pageIndex + 1;
        }
        thisGridProductVoucher.DataSource = dt;
        thisGridProductVoucher.DataBind();
        object[] valueArray = new object[4];
        valueArray.SetValue(dt, 0);
        valueArray.SetValue(totalPage, 1);
        valueArray.SetValue(totalCount, 2);
        if (totalPage == 1)
        {
            valueArray.SetValue(1, 3);

        }
        else
        {
            valueArray.SetValue(pageIndex + 1, 3);
        }
        SetObjectToSession(productVoucherID, thisGridProductVoucher);
        SetObjectToSession(productVoucherPagerID, thisGridProductVoucherPager);
        return valueArray;
    }

    /// <summary>
    /// Supply detail grid; reached from BindGrid's manufacturing branch or by reflection from
    /// paging and lazy loads.
    /// </summary>
    public object[] BindSupplyInfoGrid(string stockVoucherType, Dictionary<string, object> queryParameters, int pageSize, int pageIndex, bool isUseCache)
    {
        thisGridSupplyInfo = GetObjectFromSession(supplyInfoID) as MelverelGrid;
        thisGridSupplyInfoPager = GetObjectFromSession(supplyInfoPagerID) as GridPager;
        int totalPage, totalCount;
        DataTable dt = saleOrderTraceToolService.FindSupplyInfor(queryParameters, pageSize, pageIndex, out totalPage, out totalCount, GetOrderFields(thisGridSupplyInfo));
        thisGridSupplyInfoPager.TotalPage = totalPage;
        thisGridSupplyInfoPager.TotalCount = totalCount;
        //设置每页几条
        thisGridSupplyInfoPager.PageSize = pageSize;
        if (totalPage == 1)
        {
            thisGridSupplyInfoPager.PageIndex = 1;

        }
        else
        {
            thisGridSupplyInfoPager.PageIndex = pageIndex + 1;
        }
        thisGridSupplyInfo.DataSource = dt;
        thisGridSupplyInfo.DataBind();
        object[] valueArray = new object[4];
        valueArray.SetValue(dt, 0);
        valueArray.SetValue(totalPage, 1);
        valueArray.SetValue(totalCount, 2);
        if (totalPage == 1)
        {
            valueArray.SetValue(1, 3);

        }
        else
        {
            valueArray.SetValue(pageIndex + 1, 3);
        }
        SetObjectToSession(supplyInfoID, thisGridSupplyInfo);
        SetObjectToSession(supplyInfoPagerID, thisGridSupplyInfoPager);
        return valueArray;
    }


    /// <summary>
    /// Supply vouchers filtered by the supply combo, whose items depend on the manufacturing and
    /// outsourcing options.
    /// </summary>
    public object[] BindSupplyVoucherGrid(string stockVoucherType, Dictionary<string, object> queryParameters, int pageSize, int pageIndex, bool isUseCache)
    {
        thisGridSupplyVoucher = GetObjectFromSession(supplyVoucherID) as MelverelGrid;
        thisGridSupplyVoucherPager = GetObjectFromSession(supplyVoucherPagerID) as GridPager;
        int totalPage, totalCount;
        DataTable dt = saleOrderTraceToolService.FindSupplyVoucher(stockVoucherType, queryParameters, pageSize, pageIndex, out totalPage, out totalCount, GetOrderFields(thisGridSupplyVoucher));
        thisGridSupplyVoucherPager.TotalPage = totalPage;
        thisGridSupplyVoucherPager.TotalCount = totalCount;
        //设置每页几条
        thisGridSupplyVoucherPager.PageSize = pageSize;
        if (totalPage == 1)
        {
            thisGridSupplyVoucherPager.PageIndex = 1;

        }
        else
        {
            thisGridSupplyVoucherPager.PageIndex = pageIndex + 1;
        }
        thisGridSupplyVoucher.DataSource = dt;
        thisGridSupplyVoucher.DataBind();
        object[] valueArray = new object[4];
        valueArray.SetValue(dt, 0);
        valueArray.SetValue(totalPage, 1);
        valueArray.SetValue(totalCount, 2);
        if (totalPage == 1)
        {
            valueArray.SetValue(1, 3);

        }
        else
        {
            valueArray.SetValue(pageIndex + 1, 3);
        }
        SetObjectToSession(supplyVoucherID, thisGridSupplyVoucher);
        SetObjectToSession(supplyVoucherPagerID, thisGridSupplyVoucherPager);
        return valueArray;
    }

    /// <summary>
    /// Consign detail grid; its tab is hidden in Page_Load, but the method remains reachable by the
    /// reflected name BindConsignInfoGrid built from gridConsignInfo.
    /// </summary>
    public object[] BindConsignInfoGrid(string stockVoucherType, Dictionary<string, object> queryParameters, int pageSize, int pageIndex, bool isUseCache)
    {
        thisGridConsignInfo = GetObjectFromSession(consignInfoID) as MelverelGrid;
		thisGridConsignInfoPager = GetObjectFromSession(consignInfoPagerID) as GridPager;
        int totalPage, totalCount;
        DataTable dt = saleOrderTraceToolService.FindConsignInfor(queryParameters, pageSize, pageIndex, out totalPage, out totalCount, GetOrderFields(thisGridConsignInfo));
        thisGridConsignInfoPager.TotalPage = totalPage;
        thisGridConsignInfoPager.TotalCount = totalCount;
        //设置每页几条
        thisGridConsignInfoPager.PageSize = pageSize;
        if (totalPage == 1)
        {
            thisGridConsignInfoPager.PageIndex = 1;

        }
        else
        {
            thisGridConsignInfoPager.PageIndex = pageIndex + 1;
        }
        thisGridConsignInfo.DataSource = dt;
        thisGridConsignInfo.DataBind();
        object[] valueArray = new object[4];
        valueArray.SetValue(dt, 0);
        valueArray.SetValue(totalPage, 1);
        valueArray.SetValue(totalCount, 2);
        if (totalPage == 1)
        {
            valueArray.SetValue(1, 3);

        }
        else
        {
            valueArray.SetValue(pageIndex + 1, 3);
        }
        SetObjectToSession(consignInfoID, thisGridConsignInfo);
		SetObjectToSession(consignInfoPagerID, thisGridConsignInfoPager);
        return valueArray;
    }


    /// <summary>
    /// Consign vouchers narrowed by the consign combo's value, using the same paging and session
    /// write-back as the other Bind methods.
    /// </summary>
    public object[] BindConsignVoucherGrid(string stockVoucherType, Dictionary<string, object> queryParameters, int pageSize, int pageIndex, bool isUseCache)
    {
        thisGridConsignVoucher = GetObjectFromSession(consignVoucherID) as MelverelGrid;
		thisGridConsignVoucherPager = GetObjectFromSession(consignVoucherPagerID) as GridPager;
        int totalPage, totalCount;
        DataTable dt = saleOrderTraceToolService.FindConsignVoucher(stockVoucherType, queryParameters, pageSize, pageIndex, out totalPage, out totalCount, GetOrderFields(thisGridConsignVoucher));
        thisGridConsignVoucherPager.TotalPage = totalPage;
        thisGridConsignVoucherPager.TotalCount = totalCount;
        //设置每页几条
        thisGridConsignVoucherPager.PageSize = pageSize;
        if (totalPage == 1)
        {
            thisGridConsignVoucherPager.PageIndex = 1;

        }
        else
        {
            thisGridConsignVoucherPager.PageIndex = pageIndex + 1;
        }
        thisGridConsignVoucher.DataSource = dt;
        thisGridConsignVoucher.DataBind();
        object[] valueArray = new object[4];
        valueArray.SetValue(dt, 0);
        valueArray.SetValue(totalPage, 1);
        valueArray.SetValue(totalCount, 2);
        if (totalPage == 1)
        {
            valueArray.SetValue(1, 3);

        }
        else
        {
            valueArray.SetValue(pageIndex + 1, 3);
        }
        SetObjectToSession(consignVoucherID, thisGridConsignVoucher);
		SetObjectToSession(consignVoucherPagerID, thisGridConsignVoucherPager);
        return valueArray;
    }

	/// <summary>
	/// Reads the grid under consignIssUanceInfoID, whose value must equal the markup ID
	/// gridConsignIssuanceInfo used by SetGridAndGridPagerToSession.
	/// </summary>
	public object[] BindConsignIssuanceInfoGrid(string stockVoucherType, Dictionary<string, object> queryParameters, int pageSize, int pageIndex, bool isUseCache)
    {
        thisGridConsignIssuanceInfo = GetObjectFromSession(consignIssUanceInfoID) as MelverelGrid;
		thisGridConsignIssuanceInfoPager = GetObjectFromSession(consignIssuanceInfoPagerID) as GridPager;
        int totalPage, totalCount;
		DataTable dt = saleOrderTraceToolService.FindConsignIssuanceInfor(queryParameters, pageSize, pageIndex, out totalPage, out totalCount, GetOrderFields(thisGridConsignIssuanceInfo));
        thisGridConsignIssuanceInfoPager.TotalPage = totalPage;
        thisGridConsignIssuanceInfoPager.TotalCount = totalCount;
        //设置每页几条
        thisGridConsignIssuanceInfoPager.PageSize = pageSize;
        if (totalPage == 1)
        {
            thisGridConsignIssuanceInfoPager.PageIndex = 1;

        }
        else
        {
            thisGridConsignIssuanceInfoPager.PageIndex = pageIndex + 1;
        }
        thisGridConsignIssuanceInfo.DataSource = dt;
        thisGridConsignIssuanceInfo.DataBind();
        object[] valueArray = new object[4];
        valueArray.SetValue(dt, 0);
        valueArray.SetValue(totalPage, 1);
        valueArray.SetValue(totalCount, 2);
        if (totalPage == 1)
        {
            valueArray.SetValue(1, 3);

        }
        else
        {
            valueArray.SetValue(pageIndex + 1, 3);
        }
        SetObjectToSession(consignIssUanceInfoID, thisGridConsignIssuanceInfo);
		SetObjectToSession(consignIssuanceInfoPagerID, thisGridConsignIssuanceInfoPager);
        return valueArray;
    }


    /// <summary>
    /// Consign-issuance vouchers narrowed by the consign-issuance combo's value.
    /// </summary>
    public object[] BindConsignIssuanceVoucherGrid(string stockVoucherType, Dictionary<string, object> queryParameters, int pageSize, int pageIndex, bool isUseCache)
    {
        thisGridConsignIssuanceVoucher = GetObjectFromSession(consignIssuanceVoucherID) as MelverelGrid;
		thisGridConsignIssuanceVoucherPager = GetObjectFromSession(consignissuanceVoucherPagerID) as GridPager;
        int totalPage, totalCount;
		DataTable dt = saleOrderTraceToolService.FindConsignIssuanceVoucher(stockVoucherType, queryParameters, pageSize, pageIndex, out totalPage, out totalCount, GetOrderFields(thisGridConsignIssuanceVoucher));
        thisGridConsignIssuanceVoucherPager.TotalPage = totalPage;
        thisGridConsignIssuanceVoucherPager.TotalCount = totalCount;
        //设置每页几条
        thisGridConsignIssuanceVoucherPager.PageSize = pageSize;
        if (totalPage == 1)
        {
            thisGridConsignIssuanceVoucherPager.PageIndex = 1;

        }
        else
        {
            thisGridConsignIssuanceVoucherPager.PageIndex = pageIndex + 1;
        }
        thisGridConsignIssuanceVoucher.DataSource = dt;
        thisGridConsignIssuanceVoucher.DataBind();
        object[] valueArray = new object[4];
        valueArray.SetValue(dt, 0);
        valueArray.SetValue(totalPage, 1);
        valueArray.SetValue(totalCount, 2);
        if (totalPage == 1)
        {
            valueArray.SetValue(1, 3);

        }
        else
        {
            valueArray.SetValue(pageIndex + 1, 3);
        }
        SetObjectToSession(consignIssuanceVoucherID, thisGridConsignIssuanceVoucher);
		SetObjectToSession(consignissuanceVoucherPagerID, thisGridConsignIssuanceVoucherPager);
        return valueArray;
    }
    /// <summary>
    /// Other-stock detail grid, bound by BindGrid whenever its tab is the selected stock tab,
    /// whatever the account options.
    /// </summary>
    public object[] BindOtherStockInfoGrid(string stockVoucherType, Dictionary<string, object> queryParameters, int pageSize, int pageIndex, bool isUseCache)
    {
        thisGridOtherStockInfo = GetObjectFromSession(otherInfoID) as MelverelGrid;
        thisGridOtherStockInfoPager = GetObjectFromSession(otherInfoPagerID) as GridPager;
        int totalPage, totalCount;
        DataTable dt = saleOrderTraceToolService.FindOtherStockInfor(queryParameters, pageSize, pageIndex, out totalPage, out totalCount, GetOrderFields(thisGridOtherStockInfo));
        thisGridOtherStockInfoPager.TotalPage = totalPage;
        thisGridOtherStockInfoPager.TotalCount = totalCount;
        //设置每页几条
        thisGridOtherStockInfoPager.PageSize = pageSize;
        if (totalPage == 1)
        {
            thisGridOtherStockInfoPager.PageIndex = 1;

        }
        else
        {
            thisGridOtherStockInfoPager.PageIndex = pageIndex + 1;
        }
        thisGridOtherStockInfo.DataSource = dt;
        thisGridOtherStockInfo.DataBind();
        object[] valueArray = new object[4];
        valueArray.SetValue(dt, 0);
        valueArray.SetValue(totalPage, 1);
        valueArray.SetValue(totalCount, 2);
        if (totalPage == 1)
        {
            valueArray.SetValue(1, 3);

        }
        else
        {
            valueArray.SetValue(pageIndex + 1, 3);
        }
        SetObjectToSession(otherInfoID, thisGridOtherStockInfo);
        SetObjectToSession(otherInfoPagerID, thisGridOtherStockInfoPager);
        return valueArray;
    }


    /// <summary>
    /// Other-stock vouchers narrowed by the other-stock combo, whose items are other receive, other
    /// dispatch and the transfer voucher.
    /// </summary>
    public object[] BindOtherStockVoucherGrid(string stockVoucherType, Dictionary<string, object> queryParameters, int pageSize, int pageIndex, bool isUseCache)
    {
        thisGridOtherStockVoucher = GetObjectFromSession(otherVoucherID) as MelverelGrid;
        thisGridOtherStockVoucherPager = GetObjectFromSession(otherVoucherPagerID) as GridPager;
        int totalPage, totalCount;
        DataTable dt = saleOrderTraceToolService.FindOtherStockVoucher(stockVoucherType, queryParameters, pageSize, pageIndex, out totalPage, out totalCount, GetOrderFields(thisGridOtherStockVoucher));
        thisGridOtherStockVoucherPager.TotalPage = totalPage;
        thisGridOtherStockVoucherPager.TotalCount = totalCount;
        //设置每页几条
        thisGridOtherStockVoucherPager.PageSize = pageSize;
        if (totalPage == 1)
        {
            thisGridOtherStockVoucherPager.PageIndex = 1;
        }
        else
        {
            thisGridOtherStockVoucherPager.PageIndex = pageIndex + 1;
        }
        thisGridOtherStockVoucher.DataSource = dt;
        thisGridOtherStockVoucher.DataBind();
        object[] valueArray = new object[4];
        valueArray.SetValue(dt, 0);
        valueArray.SetValue(totalPage, 1);
        valueArray.SetValue(totalCount, 2);
        if (totalPage == 1)
        {
            valueArray.SetValue(1, 3);

        }
        else
        {
            valueArray.SetValue(pageIndex + 1, 3);
        }
        SetObjectToSession(otherVoucherID, thisGridOtherStockVoucher);
        SetObjectToSession(otherVoucherPagerID, thisGridOtherStockVoucherPager);
        return valueArray;

    }
    /// <summary>
    /// A page size of -1 marks an unset grid and becomes 10; the default is written onto the grid
    /// object itself, so a grid read from session keeps 10 once it is stored again.
    /// </summary>
    private int GetGridPageSize(MelverelGrid grid)
    {
        if (grid.PageSize == -1)
        {
            grid.PageSize = 10;
        }
        return grid.PageSize;
    }

    /// <summary>
    /// Rebuilds the column-set name from the grid ID and asks ColumnSetHelp for its sort clause.
    /// gridSaleInfo becomes SaleOrderTraceRpt-SaleInfo, which gains a trailing r to give
    /// SaleOrderTraceRpt-SaleInfor; gridSaleVoucher becomes SaleOrderTraceRpt-SaleVoucher, already
    /// ending in r, and is left alone.
    /// </summary>
    private string GetOrderFields(MelverelGrid grid)
    {
        string gridColumnSetName = grid.ID.Replace("grid", "SaleOrderTraceRpt-");
        if (gridColumnSetName.Substring(gridColumnSetName.Length - 1) != "r") {
            gridColumnSetName += "r"; 
        }
        string sortClause = "";
        try
        {
            sortClause = ColumnSetHelp.GetSortClauseFromColumnSet(user.UserName, gridColumnSetName);

        }
        catch (Exception)
        {
            // If the first lookup throws, one more r is appended and the lookup is tried once
            // more; a second failure propagates to the caller.
            gridColumnSetName += "r"; 
            sortClause = ColumnSetHelp.GetSortClauseFromColumnSet(user.UserName, gridColumnSetName);
        }
            return sortClause;
    }
   
    /// <summary>
    /// Rebinds one grid after a page change. The method name comes from the grid ID, so
    /// gridPurchaseVoucher calls BindPurchaseVoucherGrid; without saved query parameters nothing is
    /// bound.
    /// </summary>
    private void SetGridByPage(MelverelGrid grid, int pageSize, int pageIndex)
    {
        Dictionary<string, object> queryParameters = GetQuaryParameters("queryParameters");
        string functionName = "Bind" + grid.ID.Replace("grid", string.Empty) + "Grid";
        if (queryParameters == null || queryParameters.Count == 0)
        {
            return;
        }
        string saVoucher = string.Empty;
        // Sale and purchase grids take the type from the session dictionary loaded earlier in this
        // request by SetVoucherTypeToSession, falling back to the combo's value if the key is
        // missing; stock grids take the visible stock combo's value.
        if (grid.ID.IndexOf("Sale") != -1)
        {
            try
            {
                saVoucher = saleOrderAndPurchaseVoucherTypeValue["saleOrderSelectValue"].ToString();
            }
            catch (Exception)
            {
                saVoucher = combSaleVoucherType.Value;
            }
        }
        else if (grid.ID.IndexOf("Purchase") != -1)
        {
            try
            {
                saVoucher = saleOrderAndPurchaseVoucherTypeValue["purchaseSelectValue"].ToString();
            }
            catch (Exception)
            {
                saVoucher = combPurchaseVoucherType.Value;
            }           
        }
        else
        {
            saVoucher = getRefVoucherType().Value;
        }
        // Only voucher grids receive the type filter; info grids get an empty one. The final true
        // is the isUseCache argument of the shared signature.
        if (grid.ID.IndexOf("Voucher") != -1)
        {
            this.GetType().GetMethod(functionName).Invoke(
             this, new object[] { saVoucher, queryParameters, pageSize, pageIndex, true });
        }
        else
        {
            this.GetType().GetMethod(functionName).Invoke(
          this, new object[] { "", queryParameters, pageSize, pageIndex, true });
        }


    }

    /// <summary>
    /// Tests the combos in a fixed order and keeps the last one whose display style is empty, so if
    /// several are shown the consign-issuance combo wins over other stock, product, supply and
    /// consign. With none shown a fresh RefComboBox is returned.
    /// </summary>
    private RefComboBox getRefVoucherType()
    {
        RefComboBox refControl = new RefComboBox();
        if (consignVoucherType.Style[HtmlTextWriterStyle.Display] == "")
        {
            refControl = consignVoucherType;
        }
        if (supplyVoucherType.Style[HtmlTextWriterStyle.Display] == "")
        {
            refControl = supplyVoucherType;
        }
        if (productVoucherType.Style[HtmlTextWriterStyle.Display] == "")
        {
            refControl = productVoucherType;
        }
        if (otherStockVoucherType.Style[HtmlTextWriterStyle.Display] == "")
        {
            refControl = otherStockVoucherType;
        }
        if (consignIssuanceVoucherType.Style[HtmlTextWriterStyle.Display] == "")
        {
            refControl = consignIssuanceVoucherType;
        }
        return refControl;
    }
    /// <summary>
    /// 更新第二个tab页的查询条件
    /// </summary>
    /// <param name="tabName"></param>

    private List<object> SetVoucherTypeByTabGroup(string tabName)
    {
        // Runs when a tab is clicked. A sale or purchase tab is stored under SaAndPu and the stock
        // group is left as it was by continuing with the previous tabs["tab"]; any other tab is
        // stored under ST.
        tabs = GetQuaryParameters("tabs");
        //获得点击前第二个tab的Id
        string tabId = tabs["tab"] == null ? "" : tabs["tab"].ToString();
        List<object> returnArray = new List<object>();
        RefComboBox refControl = getRefVoucherType();
        // Worked case: clicking tabSupplyVoucher sets ST to it, maps it to combSupplyVoucherType,
        // stores that name in tabStockMpSelected, sets tabs["tab"] to tabSupplyVoucher and returns
        // a one-item list holding the combo name.
        if (tabName.Contains("Sale") || tabName.Contains("Purchase"))
        {
            tabs["SaAndPu"] = tabName;
            tabName = tabId;

        }
        else
        {
            tabs["ST"] = tabName;

        }
        string TabgroupName = "";
        switch (tabName)
        {
            case "tabSupplyInfo":
            case "tabSupplyVoucher":
                TabgroupName = "combSupplyVoucherType";
                break;
            case "tabOtherStockVoucher":
            case "tabOtherStockInfo":
                TabgroupName = "combOtherStockVoucherType";
                break;
            case "tabProductVoucher":
            case "tabProductInfo":
                TabgroupName = "combProductVoucherType";
                break;
	        case "tabConsignInfo":
			case "tabConsignVoucher":
				TabgroupName = "combConsignVoucherType";
				break;
			case "tabConsignIssuanceVoucher":
			case "tabConsignIssuanceInfo":
				TabgroupName = "combConsignIssuanceVoucherType";
				break;
        }
        tabStockMpSelected = GetSessionValue("tabStockMpSelected");
        // A tab that maps to no stock combo returns an empty list before the tabs and
        // tabStockMpSelected entries are saved back.
        if (TabgroupName != "")
        {
            tabStockMpSelected["tabStockMpSelected"] = TabgroupName;
        }
        else
        {
            return returnArray;
        }
        tabs["tab"] = tabName;
        returnArray.Add(tabStockMpSelected["tabStockMpSelected"]);
        contexSession["tabs"] = tabs;
        SetSessionValue("tabStockMpSelected", tabStockMpSelected);        
        return returnArray;


    }

    /// <summary>
    /// Handles a voucher-type change from TypeChanged and always rebinds a voucher grid. The sale
    /// and purchase combos pick BindSaleVoucherGrid or BindPurchaseVoucherGrid; a stock combo picks
    /// the voucher grid of the group in tabs["tab"]. The client's page index is one-based and is
    /// passed on minus one.
    /// </summary>
    private object[] SetGridByVoucherType(string comboBoxName, string selectedValue, string selectedName, int pageSize, int pageIndex)
    {
        // The all-types value "1" becomes an empty filter before it is stored or queried.
        selectedValue = selectedValue == "1" ? "" : selectedValue;
        string controlName;
        tabStockMpSelected = GetSessionValue("tabStockMpSelected");
        string stockMpSelected = tabStockMpSelected["tabStockMpSelected"];

        RefComboBox refControl = getRefVoucherType();


        saleOrderAndPurchaseVoucherTypeValue = GetSessionValue("saleOrderAndPurchaseVoucherTypeValue");

        string refTabControl = "";
        
        
        switch (comboBoxName)
        {
            case "combSaleVoucherType":
                refTabControl = "Sale";
                saleOrderAndPurchaseVoucherTypeValue["saleOrderSelectName"] = selectedName;
                saleOrderAndPurchaseVoucherTypeValue["saleOrderSelectValue"] = selectedValue;
                break;
            case "combPurchaseVoucherType":
                refTabControl = "Purchase";
                saleOrderAndPurchaseVoucherTypeValue["purchaseSelectValue"] = selectedValue;
                saleOrderAndPurchaseVoucherTypeValue["purchaseSelectName"] = selectedName;
                break;
            default:
                tabs = GetQuaryParameters("tabs");
                // Strips the stock tab ID down to its group: tabProductInfo loses tab, then
                // Voucher, then Infor, then Info, giving Product and hence BindProductVoucherGrid;
                // tabOtherStockVoucher gives OtherStock. Infor is removed before Info so no stray
                // r remains.
                refTabControl = tabs["tab"].ToString().Replace("tab", "").Replace("Voucher", "").Replace("Infor", "").Replace("Info", "");
                // 产品明细/产品单据联动产品单据下拉框
                if (comboBoxName.Equals("combProductVoucherType"))
                {
                    if (tabStockMpSelected.ContainsKey("selectedName"))
                    {
                        tabStockMpSelected["selectedName"] = selectedName;
                    }
                    else
                    {
                        tabStockMpSelected.Add("selectedName", selectedName);
                    }
                    if (tabStockMpSelected.ContainsKey("selectedValue"))
                    {
                        tabStockMpSelected["selectedValue"] = selectedValue;
                    }
                    else
                    {
                        tabStockMpSelected.Add("selectedValue", selectedValue);
                    }
                }
                setVoucherTypeValue(comboBoxName, selectedName, selectedValue);
                break;
        }
        controlName = "Bind" + refTabControl + "VoucherGrid";
        string gridName = "grid" + refTabControl+"Voucher";
        Dictionary<string, object> queryParameters = GetQuaryParameters("queryParameters");

        
        
        // Without a saved query the method returns null before the tabStockMpSelected and
        // sale/purchase dictionaries are saved; setVoucherTypeValue has already stored a stock
        // combo choice by then.
        if (queryParameters.Count == 0)
        {
            return null;
        }
        SetSessionValue("tabStockMpSelected", tabStockMpSelected);
        SetSessionValue("saleOrderAndPurchaseVoucherTypeValue", saleOrderAndPurchaseVoucherTypeValue);
        
        // The returned array comes from the Bind method: table, total pages, total count and
        // one-based page.
        return this.GetType().GetMethod(controlName).Invoke(
           this, new object[] { selectedValue, queryParameters, pageSize, pageIndex-1, false }) as object[];
  
    }

    /// <summary>
    /// Like SetGridByVoucherType, but the client names the grid to bind, so an info grid can be
    /// loaded too: gridPurchaseInfo leads to BindPurchaseInfoGrid. The combo choice is stored the
    /// same way and the one-based page index is passed on minus one.
    /// </summary>
    private object[] LoadLazyGrid(string gridName,string comboBoxName, string selectedValue, string selectedName, int pageSize, int pageIndex)
    {
        selectedValue = selectedValue == "1" ? "" : selectedValue;
        string controlName;
        RefComboBox refControl = getRefVoucherType();

        saleOrderAndPurchaseVoucherTypeValue = GetSessionValue("saleOrderAndPurchaseVoucherTypeValue");
        string refGridName = "";
        switch (comboBoxName)
        {
            case "combSaleVoucherType":
                saleOrderAndPurchaseVoucherTypeValue["saleOrderSelectName"] = selectedName;
                saleOrderAndPurchaseVoucherTypeValue["saleOrderSelectValue"] = selectedValue;
                break;
            case "combPurchaseVoucherType":
                saleOrderAndPurchaseVoucherTypeValue["purchaseSelectValue"] = selectedValue;
                saleOrderAndPurchaseVoucherTypeValue["purchaseSelectName"] = selectedName;
                break;
            default:
                tabs = GetQuaryParameters("tabs");                
                string refTabControl = tabs["tab"].ToString().Replace("tab", "").Replace("Voucher", "").Replace("Infor", "").Replace("Info", "");
                // 产品明细/产品单据联动产品单据下拉框
                if (comboBoxName.Equals("combProductVoucherType"))
                {
                    if (tabStockMpSelected.ContainsKey("selectedName"))
                    {
                        tabStockMpSelected["selectedName"] = selectedName;
                    }
                    else
                    {
                        tabStockMpSelected.Add("selectedName", selectedName);
                    }
                    if (tabStockMpSelected.ContainsKey("selectedValue"))
                    {
                        tabStockMpSelected["selectedValue"] = selectedValue;
                    }
                    else
                    {
                        tabStockMpSelected.Add("selectedValue", selectedValue);
                    }
                }
                setVoucherTypeValue(comboBoxName, selectedName, selectedValue);
                break;
        }
        refGridName = gridName.Replace("grid", "");
        controlName = "Bind" + refGridName + "Grid";

        Dictionary<string, object> queryParameters = GetQuaryParameters("queryParameters");

        
        if (queryParameters.Count == 0)
        {
            return null;
        }
        SetSessionValue("tabStockMpSelected", tabStockMpSelected);
        SetSessionValue("saleOrderAndPurchaseVoucherTypeValue", saleOrderAndPurchaseVoucherTypeValue);
        
        return this.GetType().GetMethod(controlName).Invoke(
           this, new object[] { selectedValue, queryParameters, pageSize, pageIndex - 1, false }) as object[];
    }
    
    /// <summary>
    /// 设置
    /// </summary>
    /// <param name="comboBoxName"></param>
    /// <param name="selectedName"></param>
    /// <param name="selectedValue"></param>
   public void setVoucherTypeValue(string comboBoxName,string selectedName ,string selectedValue)
   {
       // Stores a stock combo's value and caption under comb…VoucherType and comb…VoucherTypeName,
       // updates the matching combo field, and saves the dictionary; an unknown combo name only
       // re-saves the dictionary.
       voucherTypeSelectValue = GetSessionValue("voucherTypeSelectValue");
        if (voucherTypeSelectValue == null)
        {
            voucherTypeSelectValue = new Dictionary<string, string>();
        }
        switch (comboBoxName)
        {
            case "combSupplyVoucherType":
                voucherTypeSelectValue["combSupplyVoucherType"] = selectedValue;
                voucherTypeSelectValue["combSupplyVoucherTypeName"] = selectedName;
                supplyVoucherType.Text = selectedName;
                supplyVoucherType.Value = selectedValue;
                break;
            case "combOtherStockVoucherType":
                voucherTypeSelectValue["combOtherStockVoucherType"] = selectedValue;
                voucherTypeSelectValue["combOtherStockVoucherTypeName"] = selectedName;
                otherStockVoucherType.Text = selectedName;
                otherStockVoucherType.Value = selectedValue;
                break;
            case "combProductVoucherType":
                voucherTypeSelectValue["combProductVoucherType"] = selectedValue;
                voucherTypeSelectValue["combProductVoucherTypeName"] = selectedName;
                productVoucherType.Text = selectedName;
                productVoucherType.Value = selectedValue;
                break;
            case "combConsignVoucherType":
                voucherTypeSelectValue["combConsignVoucherTypeName"] = selectedName;
                voucherTypeSelectValue["combConsignVoucherType"] = selectedValue;
                consignVoucherType.Text = selectedName;
                consignVoucherType.Value = selectedValue;
                break;
            case "combConsignIssuanceVoucherType":
                voucherTypeSelectValue["combConsignIssuanceVoucherType"] = selectedValue;
                voucherTypeSelectValue["combConsignIssuanceVoucherTypeName"] = selectedName;
                consignIssuanceVoucherType.Text = selectedName;
                consignIssuanceVoucherType.Value = selectedValue;
                break;
        }
        SetSessionValue("voucherTypeSelectValue", voucherTypeSelectValue);
   }
    private void InitSearchFilter()
    {
        // Clears the previous query so paging and type changes bind nothing until a tree node is
        // clicked, then builds SearchOql and the session flags from the user's current search
        // plan.
        contexSession["queryParameters"] = null;
        SearchPlanInfo searchPlan = searchService.GetCurrentSearchPlan("SA_SaleOrderTraceRpt", SearchStyle.Equal, UserID);
       // 判断是否是从客户中心打开的单据
        string fromSourceName = contexSession["FromSourceName"] == null ? "" : contexSession["FromSourceName"].ToString();
        string customerId = contexSession["CustomerId"] == null ? "" : contexSession["CustomerId"].ToString();

        // Opened from the customer centre: the filter is limited to sale orders dated within the
        // current month and, when a customer ID is present, to that customer, with closed vouchers
        // included.
        if (fromSourceName.Length > 0 && fromSourceName == "CustomerCentre")
        {
            SearchOql = searchService.GetCurrentSearchPlanSQLWhere("SA_SaleOrderTraceRpt", SearchStyle.Dialog);
            // First day of this month: on day 17, AddDays(-16) lands on day 1.
            string priorMonthDate = Ufida.T.EAP.DataStruct.TPDateTime.ToString(
            DateTime.Now.AddDays(-DateTime.Now.Day + 1), Ufida.T.EAP.DataStruct.TPDateTime.ToStringStyle.Date);
            // Last day of this month: one month ahead, then back by that date's day number. From
            // day 17 of a 30-day month, next month's day 17 minus 17 days is day 30; from day 31,
            // AddMonths clamps to the next month's last day and the subtraction still lands on day
            // 31.
            string CurrentMonthDate = Ufida.T.EAP.DataStruct.TPDateTime.ToString(
                DateTime.Now.AddMonths(1).AddDays(-DateTime.Now.AddMonths(1).Day), Ufida.T.EAP.DataStruct.TPDateTime.ToStringStyle.Date);
            SearchOql += " and SaleOrder.VoucherDate > '" + priorMonthDate + "' and SaleOrder.VoucherDate < '" + CurrentMonthDate + "'";
            if (!string.IsNullOrEmpty(customerId)) 
            {
                // Single quotes in the customer ID are doubled before it goes inside the quoted
                // literal.
                SearchOql = SearchOql + " and SaleOrder.idcustomer='" + customerId.Replace("'", "''") + "' ";
            }
            contexSession["ContainCloseVoucherState"] = true;
            contexSession["IsLaborCost"] = "01";
        }
        else {


             SearchOql = searchService.GetCurrentSearchPlanSQLWhere("SA_SaleOrderTraceRpt", SearchStyle.Equal);
            //没有保存过设置值就取默认值
            SearchPlanItem containUnAuditStatePlanItem = searchPlan.SearchPlanItems["ContainUnAuditVoucherState"];
                // Prefers BeginValue and falls back to BeginText when it is empty; the text "1"
                // gives true and anything else false. A missing plan item leaves the session flag
                // as it was.
                if (containUnAuditStatePlanItem != null)
                {
                    //取值转换
                    contexSession["ContainUnAuditVoucherState"] = Convert.ToBoolean((containUnAuditStatePlanItem.BeginValue == "" ? containUnAuditStatePlanItem.BeginText : containUnAuditStatePlanItem.BeginValue) == "1" ? 1 : 0);
                }

            SearchPlanItem containCloseVoucherPlanItem = searchPlan.SearchPlanItems["ContainCloseVoucherState"];
                if (containCloseVoucherPlanItem != null)
                {
                    contexSession["ContainCloseVoucherState"] = Convert.ToBoolean((containCloseVoucherPlanItem.BeginValue == "" ? containCloseVoucherPlanItem.BeginText : containCloseVoucherPlanItem.BeginValue) == "1" ? 1 : 0);

                }

            // IsLaborCost takes the plan item's BeginValue as a string, or "01" when the item is
            // absent.
            SearchPlanItem isLaborCostPlanItem = searchPlan.SearchPlanItems["IsLaborCost"];
                if (isLaborCostPlanItem != null)
                {
                    contexSession["IsLaborCost"] = Convert.ToString(isLaborCostPlanItem.BeginValue);

                }
            else
            {
                contexSession["IsLaborCost"] = "01";
            }
        }


        


        // Unless closed vouchers are included, sale orders in voucher state 231 are excluded from
        // SearchOql.
        if (!ContainCloseVoucherState)
        {
            SearchOql += " and SaleOrder.VoucherState<>'231'";
        }

       
    }

    protected void HandleException(Exception e)
    {
    }

    /// <summary>
    /// 点击树节点，按节点重新组织查询条件并绑定表格
    /// </summary>
    /// <param name="nodeValue">格式为 节点类型|ID</param>
    private void TreeViewNodeClick(string nodeValue)
    {
        // nodeValue has the form type|ID: "SaleOrder|42" gives type SaleOrder and ID 42; a value
        // with no bar makes the second index throw.
        string treeNodeType = nodeValue.Split('|')[0];
        string id = nodeValue.Split('|')[1];
        Dictionary<string, object> queryParameters = new Dictionary<string, object>();
        string treeWhereOql = string.Empty;
        string fromSourceName = contexSession["FromSourceName"] == null ? "" : contexSession["FromSourceName"].ToString();
        string customerId = contexSession["CustomerId"] == null ? "" : contexSession["CustomerId"].ToString();

        // From the customer centre the month range is inclusive, running to 23:59:59 on the last
        // day, and the customer ID is added with its quotes doubled.
        if (fromSourceName.Length > 0 && fromSourceName == "CustomerCentre")
        {
            treeWhereOql = searchService.GetCurrentSearchPlanSQLWhere("SA_SaleOrderTraceRpt", SearchStyle.Dialog);
            string priorMonthDate = Ufida.T.EAP.DataStruct.TPDateTime.ToString(
                DateTime.Now.AddDays(-DateTime.Now.Day + 1), Ufida.T.EAP.DataStruct.TPDateTime.ToStringStyle.Date);
            string currentMonthDate = Ufida.T.EAP.DataStruct.TPDateTime.ToString(
                DateTime.Now.AddMonths(1).AddDays(-DateTime.Now.AddMonths(1).Day), Ufida.T.EAP.DataStruct.TPDateTime.ToStringStyle.Date);
            treeWhereOql += " and SaleOrder.VoucherDate >= '" + priorMonthDate + "' and SaleOrder.VoucherDate <= '" + currentMonthDate + " 23:59:59' ";
            if (!string.IsNullOrEmpty(customerId))
            {
                treeWhereOql = treeWhereOql + " and SaleOrder.idcustomer='" + customerId.Replace("'", "''") + "' ";
            }
        }
        else
        {
            treeWhereOql = searchService.GetCurrentSearchPlanSQLWhere("SA_SaleOrderTraceRpt", SearchStyle.Equal);
        }

        // Outside the customer-centre path, the service appends the filter for subordinate
        // marketing organisations from the user's search plan.
        if (fromSourceName.Length <= 0 || fromSourceName != "CustomerCentre")
        {
            treeWhereOql = GetChildMarketingOrganSql("SaleOrder.IdmarketingOrgan", treeWhereOql,
                searchService.GetCurrentSearchPlan("SA_SaleOrderTraceRpt", SearchStyle.Equal, user.UserID));
        }

        // In the auto-open case every earlier filter is replaced by "1=1", leaving the node type
        // and ID to select the order.
        if (contexSession["BingData"] != null && Convert.ToBoolean(contexSession["BingData"]) && Convert.ToBoolean(contexSession["IsPostBack"]) == false)
        {
            treeWhereOql = "1=1";
        }

        // ContainsUnAudit and ContainsClose are added as "true" only when their flags are set. The
        // dictionary is saved in session so paging, type changes and refreshes reuse it.
        queryParameters.Add("TreeNodeType", treeNodeType);
        queryParameters.Add("ID", id);
        queryParameters.Add("TreeWhereOql", treeWhereOql);
        queryParameters.Add("IsLaborCost", IsLaborCost);
        if (ContainUnAuditVoucherState)
        {
            queryParameters.Add("ContainsUnAudit", "true");
        }
        if (ContainCloseVoucherState)
        {
            queryParameters.Add("ContainsClose", "true");
        }
        contexSession["queryParameters"] = queryParameters;
        BindGrid(queryParameters);
    }

    /// <summary>
    /// 在查询条件中追加下级营销机构的过滤
    /// </summary>
    public static string GetChildMarketingOrganSql(string fieldName, string where, SearchPlanInfo searchPlanInfo)
    {
        // Static so it can be called without a page instance; it resolves the service afresh and
        // returns its result unchanged.
        ISaleOrderTraceToolService traceToolService = ServiceFactory.getService() as ISaleOrderTraceToolService;
        return traceToolService.GetChildMarketingOrganSql(fieldName, where, searchPlanInfo);
    }

    /// <summary>
    /// 单据类型下拉框改变时重新绑定表格
    /// </summary>
    [AjaxMethod]
    public object[] TypeChanged(object e)
    {
        // Expects "VoucherTypeChanged:combo#value#caption#pageSize#pageIndex", e.g.
        // "VoucherTypeChanged:combSaleVoucherType#1#All#10#1" rebinds the sale voucher grid with
        // no filter at page 1. A null argument or another prefix returns null; a non-numeric size
        // or index makes int.Parse throw.
        string[] eventArgs = new string[0];
        if (e != null)
        {
            eventArgs = e.ToString().Split(':');
        }
        string[] values = new string[0];
        if (eventArgs.Length == 0)
        {
            return null;
        }
        if (eventArgs[0] == "VoucherTypeChanged")
        {
            values = eventArgs[1].Split('#');
            return SetGridByVoucherType(values[0], values[1], values[2], int.Parse(values[3]), int.Parse(values[4]));
        }
        return null;
    }

    /// <summary>
    /// 延迟加载表格数据
    /// </summary>
    [AjaxMethod(HttpSessionStateRequirement.ReadWrite)]
    public object[] LoadLazyData(string gridName, object e)
    {
        // Same argument format as TypeChanged, plus the grid ID to bind, which LoadLazyGrid turns
        // into a Bind method name.
        string[] eventArgs = new string[0];
        if (e != null)
        {
            eventArgs = e.ToString().Split(':');
        }
        string[] values = new string[0];
        if (eventArgs.Length == 0)
        {
            return null;
        }
        if (eventArgs[0] == "VoucherTypeChanged")
        {
            values = eventArgs[1].Split('#');
            return LoadLazyGrid(gridName, values[0], values[1], values[2], int.Parse(values[3]), int.Parse(values[4]));
        }
        return null;
    }

    /// <summary>
    /// 字段列设置后返回对应表格所在的tab
    /// </summary>
    [AjaxMethod]
    public string SetGridByColumnSet(string columnSetName)
    {
        // Marks the next full load as a replay so Page_Load restores tabs, combos and the last
        // tree query, then returns the tab holding the grid. "SaleOrderTraceRpt-SaleVoucher"
        // splits to SaleVoucher, which contains Sale, so tabs["SaAndPu"] is returned; stock names
        // return tabs["ST"].
        contexSession["IsAjaxRquest"] = true;
        tabs = GetQuaryParameters("tabs");
        string gridType = columnSetName.Split('-')[1];
        if (gridType.Contains("Sale") || gridType.Contains("Purchase"))
        {
            return tabs["SaAndPu"].ToString();
        }
        return tabs["ST"].ToString();
    }

    [AjaxMethod(HttpSessionStateRequirement.ReadWrite)]
    public List<object> TabTypeChanged(object e)
    {
        // Passes the clicked tab ID to SetVoucherTypeByTabGroup and returns the stock combo name
        // it records, or an empty list.
        return SetVoucherTypeByTabGroup(e.ToString());
    }

    [AjaxMethod(HttpSessionStateRequirement.ReadWrite)]
    public DataTable GetTable()
    {
        // Returns the first page of the sale detail rows for the saved query, sorted by that
        // grid's column set.
        Dictionary<string, object> queryParameters = contexSession["queryParameters"] as Dictionary<string, object>;
        thisGridSaleInfo = GetObjectFromSession(saleInfoID) as MelverelGrid;
        thisGridSaleInfoPager = GetObjectFromSession(saleInfoPagerID) as GridPager;
        int totalPage, totalCount;
        DataTable dt = saleOrderTraceToolService.FindSaleInfor(queryParameters, GetGridPageSize(GetObjectFromSession(saleVoucherID) as MelverelGrid), 0, out totalPage, out totalCount, GetOrderFields(thisGridSaleInfo));
        return dt;
    }

    #endregion
    #region props

    public string SearchOql
    {
        get
        {
            // Filter text built by InitSearchFilter from the search plan; backed by searchOql.
            return searchOql;
        }
        set
        {
            searchOql = value;
        }
    }

    public string UserName
    {
        get { return userInfo.UserName; }
    }

    /// <summary>
    /// 获取登陆人的默认工号ID
    /// </summary>
    private string UserID
    {
        get { return userInfo.UserID; }
    }

    private string searchOql;

    public SessionCacheBase contexSession
    {
        get
        {
            // SessionCacheHelper.UserCache cast to SessionCacheBase; all state this page keeps
            // between requests, including the grid, pager and combo controls, goes through it.
            return SessionCacheHelper.UserCache as SessionCacheBase;
        }
    }

    /// <summary>
    /// 是否含人工成本
    /// </summary>
    protected string IsLaborCost
    {
        get
        {
            // Defaults to "01" when the session has no value, matching InitSearchFilter's default.
            return Convert.ToString(contexSession["IsLaborCost"] == null ? "01" : contexSession["IsLaborCost"]);
        }
    }

    /// <summary>
    /// 含未审核单据
    /// </summary>
    protected bool ContainUnAuditVoucherState
    {
        get
        {
            // A missing session value counts as false, so TreeViewNodeClick adds no
            // ContainsUnAudit entry unless the search plan set the flag.
            return Convert.ToBoolean(contexSession["ContainUnAuditVoucherState"] == null ? false : contexSession["ContainUnAuditVoucherState"]);
        }
    }

    /// <summary>
    /// 含关闭单据
    /// </summary>
    protected bool ContainCloseVoucherState
    {
        get
        {
            // A missing value counts as false; then InitSearchFilter adds the voucher-state
            // exclusion and TreeViewNodeClick omits ContainsClose.
            return Convert.ToBoolean(contexSession["ContainCloseVoucherState"] == null ? false : contexSession["ContainCloseVoucherState"]);
        }
    }
    #endregion

    #region 从session里获取对象
    /// <summary>
    /// 根据表格名称获取表格
    /// </summary>
    /// <param name="gridName"></param>
    /// <returns></returns>
    public MelverelGrid GetGridByGridName(string gridName)
    {
        // Maps a grid ID to its working field; an unknown ID yields a new empty grid, and a known
        // one yields null until SetAllValue or a Bind method has set the field.
        MelverelGrid returnGrid = new MelverelGrid();
        switch (gridName)
        {
            case "gridSaleInfo":
                returnGrid = thisGridSaleInfo;
                break;
            case "gridSaleVoucher":
                returnGrid = thisGridSaleVoucher;
                break;
            case "gridPurchaseInfo":
                returnGrid = thisGridPurchaseInfo;
                break;
            case "gridPurchaseVoucher":
                returnGrid = thisGridPurchaseVoucher;
                break;
            case "gridProductInfo":
                returnGrid = thisGridProductInfo;
                break;
            case "gridProductVoucher":
                returnGrid = thisGridProductVoucher;
                break;
            case "gridSupplyInfo":
                returnGrid = thisGridSupplyInfo;
                break;
            case "gridSupplyVoucher":
                returnGrid = thisGridSupplyVoucher;
                break;
            case "gridOtherStockInfo":
                returnGrid = thisGridOtherStockInfo;
                break;
            case "gridOtherStockVoucher":
                returnGrid = thisGridOtherStockVoucher;
                break;
            case "gridConsignInfo":
                returnGrid = thisGridConsignInfo;
                break;
            case "gridConsignVoucher":
                returnGrid = thisGridConsignVoucher;
                break;
            case "gridConsignIssuanceInfo":
                returnGrid = thisGridConsignIssuanceInfo;
                break;
            case "gridConsignIssuanceVoucher":
                returnGrid = thisGridConsignIssuanceVoucher;
                break;
        }
        return returnGrid;
    }

    public Tab GetTabByTabId(string tabId)
    {
        // Maps a tab ID to the page's Tab control; an unknown ID yields a new Tab that is not on
        // the page, so setting Selected on it has no visible effect.
        Tab returnTab = new Tab();
        switch (tabId)
        {
            case "tabSaleInfo":
                returnTab = tabSaleInfo;
                break;
            case "tabSaleVoucher":
                returnTab = tabSaleVoucher;
                break;
            case "tabPurchaseInfo":
                returnTab = tabPurchaseInfo;
                break;
            case "tabPurchaseVoucher":
                returnTab = tabPurchaseVoucher;
                break;
            case "tabProductInfo":
                returnTab = tabProductInfo;
                break;
            case "tabProductVoucher":
                returnTab = tabProductVoucher;
                break;
            case "tabSupplyInfo":
                returnTab = tabSupplyInfo;
                break;
            case "tabSupplyVoucher":
                returnTab = tabSupplyVoucher;
                break;
            case "tabConsignInfo":
                returnTab = tabConsignInfo;
                break;
            case "tabConsignVoucher":
                returnTab = tabConsignVoucher;
                break;
            case "tabConsignIssuanceInfo":
                returnTab = tabConsignIssuanceInfo;
                break;
            case "tabConsignIssuanceVoucher":
                returnTab = tabConsignIssuanceVoucher;
                break;
            case "tabOtherStockInfo":
                returnTab = tabOtherStockInfo;
                break;
            case "tabOtherStockVoucher":
                returnTab = tabOtherStockVoucher;
                break;
        }
        return returnTab;
    }

    public RefComboBox getRefComBox(string name)
    {
        // The switch matches exact combo names, then any name containing "other" or "product",
        // case-insensitively, is mapped again. That lets tab IDs stored in tabStockMpSelected work
        // too: "tabProductInfo" gives the product combo, while "tabSupplyInfo" matches nothing and
        // yields a new combo whose ID is null.
        RefComboBox returnCom = new RefComboBox();
        switch (name)
        {
            case "combSupplyVoucherType":
                 returnCom = supplyVoucherType; 
                break;
            case "combOtherStockVoucherType":
                 returnCom = otherStockVoucherType; 
                break;
            case "combProductVoucherType":
                 returnCom = productVoucherType; 
                break;
            case "combConsignVoucherType":
                 returnCom = consignVoucherType; 
                break;
            case "combConsignIssuanceVoucherType":
                 returnCom = combConsignIssuanceVoucherType; 
                break;
        }
        if (name.ToLower().Contains("other"))
        {
            returnCom = otherStockVoucherType;
        }
        else if(name.ToLower().Contains("product"))
        {
            returnCom = productVoucherType;
        }
        return returnCom;
    }
    
    public Dictionary<string, object> GetQuaryParameters(string key)
    {
        // Returns the session entry as a dictionary, or null when the key is missing or holds
        // another type; the freshly created dictionary is discarded.
        Dictionary<string, object> returnOQL = new Dictionary<string, object>();
        returnOQL = contexSession[key] as Dictionary<string,object>;
        return returnOQL;
    }

    public Dictionary<string, string> GetSessionValue(string key)
    {
        // Same as GetQuaryParameters for string-valued dictionaries; callers test for null before
        // use.
        Dictionary<string, string> returnValue = new Dictionary<string, string>();
        returnValue = contexSession[key] as Dictionary<string, string>;
        return returnValue;
    }

    public void SetSessionValue(string key,Dictionary<string, string> value)
    {
          contexSession[key] =value;
    }

    #endregion

    /// <summary>
    /// Reseeds the session dictionaries after a tree click or refresh cleared them: sale and
    /// purchase choices become all types, default tabs are filled in, and the active stock combo is
    /// set to all with value "1" through setVoucherTypeValue. Without manufacturing the stock strip
    /// moves to other stock. It finishes by selecting the default tabs and saving tabs and
    /// tabStockMpSelected.
    /// </summary>
    public void InitSessions()
    {
        saleOrderAndPurchaseVoucherTypeValue = GetSessionValue("saleOrderAndPurchaseVoucherTypeValue");
        if (saleOrderAndPurchaseVoucherTypeValue == null)
        {
            saleOrderAndPurchaseVoucherTypeValue = new Dictionary<string, string>();
        }
        // The value and caption keys are added as a pair, so checking the value key is enough to
        // know both exist.
        if (!saleOrderAndPurchaseVoucherTypeValue.ContainsKey("purchaseSelectValue"))
        {
            saleOrderAndPurchaseVoucherTypeValue.Add("purchaseSelectValue", "1");
            saleOrderAndPurchaseVoucherTypeValue.Add("purchaseSelectName", GetGlobalResourceObject("SA", "ClientTip_All").ToString());
        }
        if (!saleOrderAndPurchaseVoucherTypeValue.ContainsKey("saleOrderSelectValue"))
        {

            saleOrderAndPurchaseVoucherTypeValue.Add("saleOrderSelectName", GetGlobalResourceObject("SA", "ClientTip_All").ToString());
            saleOrderAndPurchaseVoucherTypeValue.Add("saleOrderSelectValue", "1");
        }
        SetSessionValue("saleOrderAndPurchaseVoucherTypeValue", saleOrderAndPurchaseVoucherTypeValue);
        tabs = GetQuaryParameters("tabs");
        tabStockMpSelected = GetSessionValue("tabStockMpSelected");
        if (tabStockMpSelected == null)
        {
            tabStockMpSelected = new Dictionary<string, string>();
        }
        if (tabs == null)
        {
            tabs = new Dictionary<string, object>();
        }
        if (!tabs.ContainsKey("SaAndPu"))
        {
            tabs.Add("SaAndPu", "tabSaleInfo");
        }
        if (!tabs.ContainsKey("ST"))
        {
            tabs.Add("ST", "tabProductInfo");
        }
        Ufida.T.EAP.CommonInterface.SystemManagement.AccountInfo accountInfoService = ServiceFactory.getService() as Ufida.T.EAP.CommonInterface.SystemManagement.AccountInfo;
        var accountInfoDTO = accountInfoService.GetAccountInfo("SM", "Manufacture");
        if (!isManufacture)
        {
            tabProductInfo.Visible = false;
            tabProductVoucher.Visible = false;
            if (!tabStockMpSelected.ContainsKey("tabStockMpSelected"))
            {
                tabStockMpSelected["tabStockMpSelected"] = "tabOtherStockInfo";
            }
            otherStockVoucherType.Style[HtmlTextWriterStyle.Display] = "";
            tabs["ST"] = "tabOtherStockInfo";
            setVoucherTypeValue("combOtherStockVoucherType", GetGlobalResourceObject("SA", "ClientTip_All").ToString(), "1");

        }
        else
        {
            productVoucherType.Style[HtmlTextWriterStyle.Display] = "";
                
            if (!tabStockMpSelected.ContainsKey("tabStockMpSelected"))
            {
                tabStockMpSelected["tabStockMpSelected"] = "tabProductInfo";
            }
            setVoucherTypeValue("combProductVoucherType", GetGlobalResourceObject("SA", "ClientTip_All").ToString(), "1");
        }
        // The replay branch restores the sale and purchase combos from session, mapping an empty
        // stored value back to "1" so the combo shows all types, then shows only the active stock
        // combo with its saved caption and value.
        if (Convert.ToBoolean(contexSession["IsAjaxRquest"])) 
        {
            saleOrderAndPurchaseVoucherTypeValue = GetSessionValue("saleOrderAndPurchaseVoucherTypeValue");
            if (saleOrderAndPurchaseVoucherTypeValue == null)
            {
                saleOrderAndPurchaseVoucherTypeValue = new Dictionary<string, string>();
            }
            //设置分布图
            RefComboBox refControl = getRefComBox(tabStockMpSelected["tabStockMpSelected"]);
            combSaleVoucherType.Text = saleOrderAndPurchaseVoucherTypeValue["saleOrderSelectName"];
            combSaleVoucherType.Value = saleOrderAndPurchaseVoucherTypeValue["saleOrderSelectValue"]=="" ? "1" : saleOrderAndPurchaseVoucherTypeValue["saleOrderSelectValue"];
            combPurchaseVoucherType.Text = saleOrderAndPurchaseVoucherTypeValue["purchaseSelectName"];
            combPurchaseVoucherType.Value = saleOrderAndPurchaseVoucherTypeValue["purchaseSelectValue"] == "" ? "1" : saleOrderAndPurchaseVoucherTypeValue["purchaseSelectValue"];
            if(refControl.ID!=null)
            {
                try
                {
                    voucherTypeSelectValue = GetSessionValue("voucherTypeSelectValue");
                    // The caption key is the control ID plus "Name", e.g. combProductVoucherType
                    // gives combProductVoucherTypeName; a missing key throws and the combo falls
                    // back to all types.
                    refControl.Text = voucherTypeSelectValue[refControl.ID + "Name"];
                    refControl.Value = voucherTypeSelectValue[refControl.ID] == "" ? "1" : voucherTypeSelectValue[refControl.ID];
                }
                catch (Exception)
                {
                    refControl.Text = GetGlobalResourceObject("SA", "ClientTip_All").ToString();
                    refControl.Value = "1";
                }
                
           }
            setAllComBoxVisableFalse();
            refControl.Visible = true;
            //设置分布图下的分页
            getRefComBox(tabStockMpSelected["tabStockMpSelected"]).Style[HtmlTextWriterStyle.Display] = "";
            
        }
        //选中默认的tab
        if (Convert.ToBoolean(contexSession["IsAjaxRquest"]))
        {
            tabs = GetQuaryParameters("tabs");
            tabSaleInfo = GetTabByTabId(tabs["SaAndPu"].ToString());
            Tab ajaxTab = new Tab();
            if (!isManufacture)
            {
                ajaxTab = GetTabByTabId(tabs["tab"].ToString());
            }
            else
            {
                ajaxTab = GetTabByTabId(tabs["ST"].ToString());
            }
            ajaxTab.Selected = true;
            ajaxTab.PageView.Selected = true;
        }
        else
        {
            tabProductInfo.Selected = true;
            tabProductInfo.PageView.Selected = true;
        }
        tabSaleInfo.Selected = true;
        tabSaleInfo.PageView.Selected = true;
        //获得右边的分布图
        tabStockMpSelected = GetSessionValue("tabStockMpSelected");
        if (tabStockMpSelected == null)
        {
            tabStockMpSelected = new Dictionary<string, string>();
        }
        if (!isManufacture)
        {
            if (!tabStockMpSelected.ContainsKey("tabStockMpSelected"))
            {
                tabStockMpSelected.Add("tabStockMpSelected", "tabOtherStockInfo");
            }
            otherStockVoucherType.Style[HtmlTextWriterStyle.Display] = "";
        }
        else
        {
            productVoucherType.Style[HtmlTextWriterStyle.Display] = "";
        }
        // Both dictionaries are saved last so the tab and stock-group defaults set above survive
        // into later requests.
        contexSession["tabs"] = tabs;
        SetSessionValue("tabStockMpSelected", tabStockMpSelected);
    }

    /// <summary>
    /// Runs the two session-storing steps in the order Page_Load uses them: grids and pagers, then
    /// combos.
    /// </summary>
    private void InitTypeAndGridAndGridPager() 
    {
       SetGridAndGridPagerToSession();
       SetVoucherTypeToSession();
    }
    /// <summary>
    /// 把所有表格和分页标签保存到Session当中
    /// </summary>
    private void SetGridAndGridPagerToSession() 
    {
        // Stores each markup grid and pager under its own ID, replacing any entry from an earlier
        // load, so Bind methods and later AjaxPro calls work with the controls of the latest full
        // load.
        SetObjectToSession(gridPurchaseInfo.ID, gridPurchaseInfo);
        SetObjectToSession(gridPurchaseVoucher.ID, gridPurchaseVoucher);
        SetObjectToSession(gridPurchaseInfoPager.ID, gridPurchaseInfoPager);
        SetObjectToSession(gridPurchaseVoucherPager.ID, gridPurchaseVoucherPager);
        SetObjectToSession(gridSaleInfo.ID, gridSaleInfo);
        SetObjectToSession(gridSaleVoucher.ID, gridSaleVoucher);
        SetObjectToSession(gridSaleInfoPager.ID, gridSaleInfoPager);
        SetObjectToSession(gridSaleVoucherPager.ID, gridSaleVoucherPager);
        SetObjectToSession(gridOtherStockInfo.ID, gridOtherStockInfo);
        SetObjectToSession(gridOtherStockVoucher.ID, gridOtherStockVoucher);
        SetObjectToSession(gridOtherStockInfoPager.ID, gridOtherStockInfoPager);
        SetObjectToSession(gridOtherStockVoucherPager.ID, gridOtherStockVoucherPager);
        SetObjectToSession(gridProductInfo.ID, gridProductInfo);
        SetObjectToSession(gridProductVoucher.ID, gridProductVoucher);
        SetObjectToSession(gridProductInfoPager.ID, gridProductInfoPager);
        SetObjectToSession(gridProductVoucherPager.ID, gridProductVoucherPager);
        SetObjectToSession(gridSupplyInfo.ID, gridSupplyInfo);
        SetObjectToSession(gridSupplyVoucher.ID, gridSupplyVoucher);
        SetObjectToSession(gridSupplyInfoPager.ID, gridSupplyInfoPager);
        SetObjectToSession(gridSupplyVoucherPager.ID, gridSupplyVoucherPager);
        SetObjectToSession(gridConsignInfo.ID, gridConsignInfo);
        SetObjectToSession(gridConsignVoucher.ID, gridConsignVoucher);
        SetObjectToSession(gridConsignInfoPager.ID, gridConsignInfoPager);
        SetObjectToSession(gridConsignVoucherPager.ID, gridConsignVoucherPager);
        SetObjectToSession(gridConsignIssuanceInfo.ID, gridConsignIssuanceInfo);
        SetObjectToSession(gridConsignIssuanceVoucher.ID, gridConsignIssuanceVoucher);
        SetObjectToSession(gridConsignIssuanceInfoPager.ID, gridConsignIssuanceInfoPager);
        SetObjectToSession(gridConsignIssuanceVoucherPager.ID, gridConsignIssuanceVoucherPager);
    }
    /// <summary>
    /// 把所有的下拉框保存到session当中
    /// </summary>
    private void SetVoucherTypeToSession() 
    {
        // Stores the five stock combos under their IDs, then seeds the sale and purchase choices
        // with all types when absent and saves them.
        SetObjectToSession(combOtherStockVoucherType.ID, combOtherStockVoucherType);
        SetObjectToSession(combProductVoucherType.ID, combProductVoucherType);
        SetObjectToSession(combSupplyVoucherType.ID, combSupplyVoucherType);
        SetObjectToSession(combConsignVoucherType.ID, combConsignVoucherType);
        SetObjectToSession(combConsignIssuanceVoucherType.ID, combConsignIssuanceVoucherType);
        saleOrderAndPurchaseVoucherTypeValue = GetSessionValue("saleOrderAndPurchaseVoucherTypeValue");
        if (saleOrderAndPurchaseVoucherTypeValue == null)
        {
            saleOrderAndPurchaseVoucherTypeValue = new Dictionary<string, string>();
        }
        if (!saleOrderAndPurchaseVoucherTypeValue.ContainsKey("purchaseSelectValue"))
        {
            saleOrderAndPurchaseVoucherTypeValue.Add("purchaseSelectValue", "1");
            saleOrderAndPurchaseVoucherTypeValue.Add("purchaseSelectName", GetGlobalResourceObject("SA", "ClientTip_All").ToString());
        }
        if (!saleOrderAndPurchaseVoucherTypeValue.ContainsKey("saleOrderSelectValue"))
        {

            saleOrderAndPurchaseVoucherTypeValue.Add("saleOrderSelectName", GetGlobalResourceObject("SA", "ClientTip_All").ToString());
            saleOrderAndPurchaseVoucherTypeValue.Add("saleOrderSelectValue", "1");
        }
        SetSessionValue("saleOrderAndPurchaseVoucherTypeValue", saleOrderAndPurchaseVoucherTypeValue);
    }

    /// <summary>
    /// 从session当中获取每个控件的属性
    /// </summary>
    private void SetAllValue() 
    {
        // Points every working field at the session entry for the matching markup control; it runs
        // after SetGridAndGridPagerToSession and SetVoucherTypeToSession so the fields refer to
        // this load's entries rather than ones left by an earlier load.
        thisGridPurchaseInfo = GetObjectFromSession(gridPurchaseInfo.ID) as MelverelGrid;
        thisGridPurchaseVoucher = GetObjectFromSession(gridPurchaseVoucher.ID) as MelverelGrid;
        thisGridPurchaseInfoPager = GetObjectFromSession(gridPurchaseInfoPager.ID) as GridPager;
        thisGridPurchaseVoucherPager = GetObjectFromSession(gridPurchaseVoucherPager.ID) as GridPager;
        thisGridSaleInfo = GetObjectFromSession(gridSaleInfo.ID) as MelverelGrid;
        thisGridSaleVoucher = GetObjectFromSession(gridSaleVoucher.ID) as MelverelGrid;
        thisGridSaleInfoPager = GetObjectFromSession(gridSaleInfoPager.ID) as GridPager;
        thisGridSaleVoucherPager = GetObjectFromSession(gridSaleVoucherPager.ID) as GridPager;
        thisGridOtherStockInfo = GetObjectFromSession(gridOtherStockInfo.ID) as MelverelGrid;
        thisGridOtherStockVoucher =  GetObjectFromSession(gridOtherStockVoucher.ID) as MelverelGrid;
        thisGridOtherStockInfoPager =  GetObjectFromSession(gridOtherStockInfoPager.ID) as GridPager;
        thisGridOtherStockVoucherPager =  GetObjectFromSession(gridOtherStockVoucherPager.ID) as GridPager;
        thisGridProductInfo = GetObjectFromSession(gridProductInfo.ID) as MelverelGrid;
        thisGridProductVoucher =  GetObjectFromSession(gridProductVoucher.ID) as MelverelGrid;
        thisGridProductInfoPager =  GetObjectFromSession(gridProductInfoPager.ID) as GridPager;
        thisGridProductVoucherPager =  GetObjectFromSession(gridProductVoucherPager.ID) as GridPager;
        thisGridSupplyInfo = GetObjectFromSession(gridSupplyInfo.ID) as MelverelGrid;
        thisGridSupplyVoucher =  GetObjectFromSession(gridSupplyVoucher.ID) as MelverelGrid;
        thisGridSupplyInfoPager =  GetObjectFromSession(gridSupplyInfoPager.ID) as GridPager;
        thisGridSupplyVoucherPager =  GetObjectFromSession(gridSupplyVoucherPager.ID) as GridPager;
        thisGridConsignInfo = GetObjectFromSession(gridConsignInfo.ID) as MelverelGrid;
        thisGridConsignVoucher = GetObjectFromSession(gridConsignVoucher.ID) as MelverelGrid;
        thisGridConsignInfoPager = GetObjectFromSession(gridConsignInfoPager.ID) as GridPager;
        thisGridConsignVoucherPager = GetObjectFromSession(gridConsignVoucherPager.ID) as GridPager;
        thisGridConsignIssuanceInfo = GetObjectFromSession(gridConsignIssuanceInfo.ID) as MelverelGrid;
        thisGridConsignIssuanceVoucher = GetObjectFromSession(gridConsignIssuanceVoucher.ID) as MelverelGrid;
        thisGridConsignIssuanceInfoPager = GetObjectFromSession(gridConsignIssuanceInfoPager.ID) as GridPager;
        thisGridConsignIssuanceVoucherPager = GetObjectFromSession(gridConsignIssuanceVoucherPager.ID) as GridPager;
        otherStockVoucherType = GetObjectFromSession( combOtherStockVoucherType.ID) as RefComboBox;
        productVoucherType = GetObjectFromSession(combProductVoucherType.ID) as RefComboBox;
        supplyVoucherType = GetObjectFromSession(combSupplyVoucherType.ID) as RefComboBox;
        consignIssuanceVoucherType =  GetObjectFromSession(combConsignIssuanceVoucherType.ID) as RefComboBox;
        consignVoucherType = GetObjectFromSession(combConsignVoucherType.ID) as RefComboBox;
    }

    /// <summary>
    /// 把值保存到session中
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    private void SetObjectToSession(string key,object value) 
    {
        // Thin wrapper over contexSession; controls are keyed by their IDs, so a key collision
        // would overwrite another control's entry.
        contexSession[key] = value;
    }

    /// <summary>
    /// 根据key从session中获取值
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    private object GetObjectFromSession(string key)
    {
        return contexSession[key];
    }
    /// <summary>
    /// Restores the sale and purchase combos from session, mapping an empty stored value to "1" for
    /// all types, then shows only the active stock combo with its saved caption and value. It reads
    /// the tabStockMpSelected field, so callers load that dictionary from session first, as
    /// InitComBox does.
    /// </summary>
    private void SetSaAndPuVoucherType()
    {
        saleOrderAndPurchaseVoucherTypeValue = GetSessionValue("saleOrderAndPurchaseVoucherTypeValue");
        if (saleOrderAndPurchaseVoucherTypeValue == null)
        {
            saleOrderAndPurchaseVoucherTypeValue = new Dictionary<string, string>();
        }
        //设置分布图
        RefComboBox refControl = getRefComBox(tabStockMpSelected["tabStockMpSelected"]);
        combSaleVoucherType.Text = saleOrderAndPurchaseVoucherTypeValue["saleOrderSelectName"];
        combSaleVoucherType.Value = saleOrderAndPurchaseVoucherTypeValue["saleOrderSelectValue"]=="" ? "1" : saleOrderAndPurchaseVoucherTypeValue["saleOrderSelectValue"];
        combPurchaseVoucherType.Text = saleOrderAndPurchaseVoucherTypeValue["purchaseSelectName"];
        combPurchaseVoucherType.Value =saleOrderAndPurchaseVoucherTypeValue["purchaseSelectValue"]== "" ? "1":saleOrderAndPurchaseVoucherTypeValue["purchaseSelectValue"];
        if (refControl.ID != null)
        {
            try
            {
                voucherTypeSelectValue = GetSessionValue("voucherTypeSelectValue");
                refControl.Text = voucherTypeSelectValue[refControl.ID + "Name"];
                refControl.Value = voucherTypeSelectValue[refControl.ID] == "" ? "1" : voucherTypeSelectValue[refControl.ID];
            }
            catch (Exception)
            {
                refControl.Text = GetGlobalResourceObject("SA", "ClientTip_All").ToString();
                refControl.Value = "1";
            }
        }
        setAllComBoxVisableFalse();
        refControl.Visible = true;
        //设置分布图下的分页
        getRefComBox(tabStockMpSelected["tabStockMpSelected"]).Style[HtmlTextWriterStyle.Display] = "";

    }
}
