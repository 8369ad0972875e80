/*
 * Builds the server side of a selection dialog for price-strategy data. Page_Load reads the "type"
 * query-string value and sets up the paired reference boxes, labels, checkbox states and
 * row-visibility strings for that type. Partner, department and inventory lookups are limited by
 * the current user's marketing organization and by data-permission SQL from PrivilegeManager.
 * Protected string fields hold CSS display values ("none" or "block") for the markup to use. The
 * branch for each type runs first, and the shared inventory-reference setup after the switch then
 * builds on it.
 */
using System;
using System.Security.Cryptography;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>
/// Code-behind page. It has no postback handling of its own, so every request rebuilds the control
/// settings from the query string in Page_Load.
/// </summary>
public class BaseInfo_PriceStrategy_GetData : System.Web.UI.Page
{
    /// <summary>
    /// 控制日期单元凭着复选框是否可视
    /// </summary>
    protected string typeClass = "none";

    /// <summary>
    /// 控制“销售单口径”行是否可视
    /// </summary>
    protected string unitSaleVisible = "block";

    /// <summary>
    /// 控制“采购单口径”行是否可视
    /// </summary>
    protected string unitPurchaseVisible = "none";

    /// <summary>
    /// 控制“零售单口径”行是否可视
    /// </summary>
    protected string unitRetailVisible = "none";

    /// <summary>
    /// 控制“工序单位”行是否可视
    /// </summary>
    protected string processVisible = "none";

    /// <summary>
    /// 控制店铺类型行是否可视
    /// </summary>
    protected string storeTypeClass = "none";

    /// <summary>
    /// 控制非标物料的新增采购和生产采购是否可视
    /// </summary>
    protected string inventoryNew = "none";
    /// <summary>
    /// Resolved in a field initializer, so it is looked up again for each page instance that
    /// ASP.NET creates per request. The "as" cast gives null if the returned service does not
    /// implement IAccountOptionService.
    /// </summary>
    private Ufida.T.SM.AccountOption.Interface.IAccountOptionService accountOptionService = Ufida.T.EAP.Aop.ServiceFactory.getService() as Ufida.T.SM.AccountOption.Interface.IAccountOptionService;
    /// <summary>
    /// Given text only in the "InventoryMutiCode" branch. For every other type it keeps its markup
    /// default.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label cbAttribute;

    /// <summary>
    /// rcbAccount 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::Ufida.T.EAP.WebControls.RefComboBox rcbAccount;

    /// <summary>
    /// rcbAccountList 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::Ufida.T.EAP.WebControls.DropDownComboList rcbAccountList;

    /// <summary>
    /// cbStore 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::System.Web.UI.WebControls.CheckBox cbStore;

    /// <summary>
    /// lblStoreType 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblStoreType;

    /// <summary>
    /// refComboStoreType 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::Ufida.T.EAP.WebControls.RefComboBox refComboStoreType;

    /// <summary>
    /// DropDownComboStoreType 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::Ufida.T.EAP.WebControls.DropDownComboList DropDownComboStoreType;

    /// <summary>
    /// storeAuth 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden storeAuth;

    /// <summary>
    /// cbTypeClass1 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::System.Web.UI.WebControls.CheckBox cbTypeClass1;

    /// <summary>
    /// refClass1 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::Ufida.T.EAP.WebControls.MultiRefTextBox refClass1;

    /// <summary>
    /// cbType1 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::System.Web.UI.WebControls.CheckBox cbType1;

    /// <summary>
    /// refType1 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::Ufida.T.EAP.WebControls.RefComboBox refType1;

    /// <summary>
    /// refType2 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::Ufida.T.EAP.WebControls.RefComboBox refType2;

    /// <summary>
    /// fieldPartner 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl fieldPartner;

    /// <summary>
    /// cbInventoryClass 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::System.Web.UI.WebControls.CheckBox cbInventoryClass;

    /// <summary>
    /// refInventoryClass 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::Ufida.T.EAP.WebControls.MultiRefTextBox refInventoryClass;

    /// <summary>
    /// cbInventory 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::System.Web.UI.WebControls.CheckBox cbInventory;

    /// <summary>
    /// refInventory1 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::Ufida.T.EAP.WebControls.RefComboBox refInventory1;

    /// <summary>
    /// refInventory2 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::Ufida.T.EAP.WebControls.RefComboBox refInventory2;

    /// <summary>
    /// cbInventoryNew 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::System.Web.UI.WebControls.CheckBox cbInventoryNew;

    /// <summary>
    /// cbSaleUnit 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::System.Web.UI.WebControls.CheckBox cbSaleUnit;

    /// <summary>
    /// cbPurchaseUnit 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::System.Web.UI.WebControls.CheckBox cbPurchaseUnit;

    /// <summary>
    /// cbRetailUnit 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::System.Web.UI.WebControls.CheckBox cbRetailUnit;

    /// <summary>
    /// cbAllUnit 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::System.Web.UI.WebControls.CheckBox cbAllUnit;

    /// <summary>
    /// processCheckbox 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::System.Web.UI.WebControls.CheckBox processCheckbox;

    /// <summary>
    /// refProcessRefTextBox 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::Ufida.T.EAP.WebControls.MultiRefTextBox refProcessRefTextBox;

    /// <summary>
    /// Literal2 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Literal Literal2;

    /// <summary>
    /// txtGetCount 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox txtGetCount;

    /// <summary>
    /// getCountFS 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl getCountFS;

    /// <summary>
    /// btnOK 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Button btnOK;

    /// <summary>
    /// btnCancel 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Button btnCancel;

    /// <summary>
    /// ddg 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::Ufida.T.EAP.WebControls.DropDownGrid ddg;

    /// <summary>
    /// Span1 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl Span1;

    /// <summary>
    /// form1 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段定义。如果更改了此字段，请将该声明移到设计器文件中。
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// 类型名称。
    /// </summary>
    protected string type1;

    /// <summary>
    /// Runs on every request, including postbacks. If "type" is null or empty, only the handler
    /// wiring, resource labels and marketing-organization fragments are set, and getCountFS stays
    /// hidden.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registers RefSetHelper with AjaxPro so that client script on this page can call its AJAX
        // methods.
        AjaxPro.Utility.RegisterTypeForAjax(typeof(Ufida.T.UIP.Util.RefSetHelper));
        Ufida.T.EAP.WebController.AjaxHelper.Register();
        string type = Request.QueryString["type"];
        // Stores client-side handler names as strings. Both boxes of each reference pair share one
        // change handler.
        refClass1.OnRefClicked = "ClassRefChangeHandler";
        refType1.OnRefChanged = refType2.OnRefChanged = "TypeRefChangeHandler";


        refInventoryClass.OnRefClicked = "InventoryClassRefChangeHandler";
        refInventory1.OnRefChanged = refInventory2.OnRefChanged = "InventoyRefChangeHandler";

        Ufida.T.BAP.Web.Manager.PrivilegeManager privilegeManager = new Ufida.T.BAP.Web.Manager.PrivilegeManager();
        cbInventoryClass.Text = GetGlobalResourceObject("AA", "ClientTip_InventoryClassList_008").ToString();
        cbInventory.Text = GetGlobalResourceObject("AA", "AA_Price_Inventory").ToString();
        cbAllUnit.Text = GetGlobalResourceObject("AA", "AA_Price_AllUnit").ToString();
        btnOK.Text = GetGlobalResourceObject("AA", "AA_Price_BtnOK").ToString();
        btnCancel.Text = GetGlobalResourceObject("AA", "AA_Price_BtnCancel").ToString();
        cbPurchaseUnit.Text = GetGlobalResourceObject("AA", "AA_Price_BuyUnit").ToString();
        processCheckbox.Text = "工序";
        // MultiMarketing and process are read from account options. Convert.ToBoolean gives false
        // for null and throws FormatException for any string other than "True" or "False",
        // case-insensitive.
        bool MultiMarketing = Convert.ToBoolean(accountOptionService.GetAccValue(null, "IsMultiMarketing"));
        // Checked only in the OutSourcedVendor branch, where it controls whether the process row
        // is shown.
        bool process = Convert.ToBoolean(accountOptionService.GetAccValue(null, "Process"));
        #region 营销机构相关数据
        Ufida.T.AA.Interface.IAACommonService AAservice = Ufida.T.EAP.Aop.ServiceFactory.getService() as Ufida.T.AA.Interface.IAACommonService;
        // Every where-fragment below embeds this organization's ID as a quoted literal, so the
        // method expects a non-null DTO for the logged-in user.
        Ufida.T.AA.DTO.MarketingOrganDTO marketingOrgandto = AAservice.GetMarketByCurrentLogInUser();

        string partnerWhere = " AND PartnerDTO.idMarketingOrgan='" + marketingOrgandto.ID + "' ";
        string partnerClassWhere = " AND PartnerClassDTO.idMarketingOrgan='" + marketingOrgandto.ID + "' ";
        string inventoryClassWhere = " And (InventoryClassDTO.idMarketingOrgan=1   or InventoryClassDTO.idMarketingOrgan='" + marketingOrgandto.ID + "' )";
        string inventoryWhere = " And (InventoryDTO.idMarketingOrgan=1   or InventoryDTO.idMarketingOrgan='" + marketingOrgandto.ID + "' )";
        string departWhere = string.Empty;
        // A headquarters user keeps an empty department filter and sees departments from every
        // organization. Any other user is limited to departments in their own organization.
        if (!marketingOrgandto.IsHeaderQuaters)
        {
            departWhere = " AND DepartmentDTO.idMarketingOrgan='" + marketingOrgandto.ID + "' ";
        }
        string inventoryClassWhereForMarketing = " And InventoryClassDTO.idMarketingOrgan='" + marketingOrgandto.ID + "' ";
        string inventoryWhereForMarketing = " And  InventoryDTO.idMarketingOrgan='" + marketingOrgandto.ID + "' ";

        #endregion

        // Hidden by default. Only the Vendor, Inventory and OutSourcedVendor branches show it
        // again.
        getCountFS.Visible = false;
        Ufida.T.AA.Interface.IPartnerClassService pclservice = Ufida.T.EAP.Aop.ServiceFactory.getService() as Ufida.T.AA.Interface.IPartnerClassService;
        Ufida.T.AA.Interface.IInventoryClassService iclservice = Ufida.T.EAP.Aop.ServiceFactory.getService() as Ufida.T.AA.Interface.IInventoryClassService;
        // Both class-permission fragments are computed once with the argument true. All branches
        // and the inventory setup after the switch reuse them.
        string partnerClassPurchaseDeptsql = pclservice.GetPartnerClassRefWhere(true);
        string inventoryClassPurchaseDeptsql = iclservice.GetInventoryClassRefWhere(true);
        if (!string.IsNullOrEmpty(type))
        {
            // The values "Vendor", "InventoryCountLevelPrice" and "Department" have their own case
            // labels. The remaining known values are handled inside default.
            switch (type)
            {
                #region 供应商
                case "Vendor":
                    getCountFS.Visible = true;
                    type1 = GetGlobalResourceObject("AA", "AA_Price_Vendor").ToString();
                    refClass1.RefDataSource = "PartnerClassDTOOnlyTree";
                    partnerClassPurchaseDeptsql = pclservice.GetPartnerClassRefWhere(true);
                    // A RefWhere string pairs PartnerClassDTO conditions before the colon with
                    // item conditions after it. Both halves carry partnerClassWhere here.
                    refClass1.RefWhere = "PartnerClassDTO.Disabled=0 " + partnerClassWhere + " and " + partnerClassPurchaseDeptsql + ":PartnerClassDTO.isEndNode=1 " + partnerClassWhere;
                    refType1.RefDataSource = refType2.RefDataSource = "RefPartnerDTO";
                    refType1.RefObject = refType2.RefObject = "PartnerDTO";
                    refType1.RefBussCode = refType2.RefBussCode = "AA1003";
                    refType1.RefWhere = refType2.RefWhere = "PartnerClassDTO.Disabled=0  " + partnerClassWhere + " and " + partnerClassPurchaseDeptsql + ":(PartnerAddresDTOs.IsDefaultAddress=1 or PartnerAddresDTOs.IsDefaultAddress is null) and PartnerDTO.Disabled=0 and PartnerDTO.PartnerType<>'211' and " + privilegeManager.GetDataAuthSql("PartnerDTO") + partnerWhere;
                    // DropDownWhere repeats only the item conditions from after the colon, with no
                    // class-table part.
                    refType1.DropDownWhere = refType2.DropDownWhere = "PartnerDTO.Disabled=0 and PartnerDTO.PartnerType<>'211' and " + privilegeManager.GetDataAuthSql("PartnerDTO") + partnerWhere;
                    // Swaps the visible unit row from sale to purchase and moves the check mark to
                    // match. Otherwise both rows could show inconsistent defaults.
                    unitSaleVisible = "none";
                    unitPurchaseVisible = "block";
                    cbSaleUnit.Checked = false;
                    cbPurchaseUnit.Checked = true;
                    cbPurchaseUnit.Text = GetGlobalResourceObject("AA", "AA_Price_PurchseUnit").ToString();
                    break;
                #endregion
                case "InventoryCountLevelPrice":
                    type1 = GetGlobalResourceObject("AA", "AA_Price_InventoryCountLevelPrice").ToString();
                    // Hides the partner fieldset. Only refType2's data source is changed here, and
                    // refType1 keeps its markup default.
                    fieldPartner.Style.Add(HtmlTextWriterStyle.Display, "none");
                    refType2.RefDataSource = "RefInventoryClassDTO";
                    cbSaleUnit.Text = GetGlobalResourceObject("AA", "AA_Price_SaleUnit").ToString();
                    break;
                #region 部门
                case "Department":
                    type1 = GetGlobalResourceObject("AA", "AA_Price_Department").ToString();
                    // The department class checkbox and class reference are hidden through inline
                    // style. Their Visible property is set later only for other types, so this is
                    // the only place that hides them for Department.
                    cbTypeClass1.Style.Add(HtmlTextWriterStyle.Display, "none");
                    refClass1.Style.Add(HtmlTextWriterStyle.Display, "none");
                    refType1.RefDataSource = refType2.RefDataSource = "RefDepartmentDTO";
                    // With the category tree off, the department RefWhere starts with ":", which
                    // leaves the part before the colon empty.
                    refType1.RefCategoryTreeVisible = refType2.RefCategoryTreeVisible = false;
                    refType1.RefObject = refType2.RefObject = "DepartmentDTO";

                    // If departWhere is empty (headquarters), the text reads "...IsEndNode=1  and
                    // <auth sql>", which is still well-formed.
                    refType1.RefWhere = refType2.RefWhere = ":DepartmentDTO.Disabled=0 and DepartmentDTO.IsEndNode=1 " + departWhere + " and " + privilegeManager.GetDataAuthSql("DepartmentDTO");
                    refType1.DropDownWhere = refType2.DropDownWhere = "DepartmentDTO.Disabled=0 and DepartmentDTO.IsEndNode=1 " + departWhere + " and " + privilegeManager.GetDataAuthSql("DepartmentDTO");
                    cbSaleUnit.Text = GetGlobalResourceObject("AA", "AA_Price_SaleUnit").ToString();
                    break;
                #endregion
                default:
                    #region 物料
                    // These values are compared in an if/else chain inside default. Any other
                    // non-empty type matches none of them, so type1 stays null and only the shared
                    // inventory setup below applies.
                    if (type == "Inventory")
                    {
                        // Inventory shows the non-standard new-purchase row, the date checkbox
                        // cell and the purchase-unit row. unitSaleVisible is left at "block", so
                        // both unit rows appear.
                        inventoryNew = "block";
                        getCountFS.Visible = true;
                        typeClass = "block";
                        unitPurchaseVisible = "block";
                        fieldPartner.Style.Add(HtmlTextWriterStyle.Display, "none");
                        cbSaleUnit.Text = GetGlobalResourceObject("AA", "AA_Price_SaleUnit").ToString();
                    }
                    #endregion
                    #region 价格条件款多选物料
                    else if (type == "InventoryMutiCode")
                    {
                        // Sets typeClass to an empty string rather than "block".
                        typeClass = "";
                        unitPurchaseVisible = "block";
                        Ufida.T.EAP.Interface.IEnumService service = (Ufida.T.EAP.Interface.IEnumService)Ufida.T.EAP.Aop.ServiceFactory.getService();
                        Ufida.T.EAP.Domains.EnumObj enumObj = service.getEnumByName("PartnerType");
                        // The "all" entry is added first so that it heads the list. Each
                        // PartnerType enum item then follows except the one whose Id is "228".
                        rcbAccount.AddItem("全部", "all");
                        foreach (Ufida.T.EAP.Domains.EnumItem item in enumObj.Items)
                        {
                            if (item.Id.ToUpper() != "228")
                            {
                                rcbAccount.AddItem(item.Name, item.Id);
                            }
                        }
                        type1 = GetGlobalResourceObject("AA", "AA_Price_InventoryMutiCode").ToString();
                        cbAttribute.Text = GetGlobalResourceObject("AA", "AA_Price_InventoryMutiCodeType").ToString();
                        refClass1.RefDataSource = "PartnerClassDTOOnlyTree";
                        // The class and partner filters match the Vendor branch, except that there
                        // is no PartnerType '211' exclusion.
                        refClass1.RefWhere = "PartnerClassDTO.Disabled=0 " + partnerClassWhere + " and " + partnerClassPurchaseDeptsql + ":PartnerClassDTO.isEndNode=1 " + partnerClassWhere;
                        refType1.RefDataSource = refType2.RefDataSource = "RefPartnerDTO";
                        refType1.RefObject = refType2.RefObject = "PartnerDTO";
                        refType1.RefBussCode = refType2.RefBussCode = "AA1003";
                        refType1.RefWhere = refType2.RefWhere = "PartnerClassDTO.Disabled=0 " + partnerClassWhere + "  and " + partnerClassPurchaseDeptsql + ":(PartnerAddresDTOs.IsDefaultAddress=1 or PartnerAddresDTOs.IsDefaultAddress is null) and PartnerDTO.Disabled=0 and " + privilegeManager.GetDataAuthSql("PartnerDTO") + partnerWhere;
                        refType1.DropDownWhere = refType2.DropDownWhere = "PartnerDTO.Disabled=0 and " + privilegeManager.GetDataAuthSql("PartnerDTO") + partnerWhere;
                        cbSaleUnit.Text = GetGlobalResourceObject("AA", "AA_Price_SaleUnit").ToString();
                    }
                    #endregion
                    #region 非标委外加工商
                    else if (type == "OutSourcedVendor")
                    {
                        getCountFS.Visible = true;
                        type1 = GetGlobalResourceObject("AA", "AA_Price_OutSourced").ToString();
                        refClass1.RefDataSource = "PartnerClassDTOOnlyTree";
                        // Uses the same class filter as Vendor. The difference is the
                        // purchase-unit label text and the optional process row.
                        refClass1.RefWhere = "PartnerClassDTO.Disabled=0 " + partnerClassWhere + " and " + partnerClassPurchaseDeptsql + ":PartnerClassDTO.isEndNode=1 " + partnerClassWhere;
                        refType1.RefDataSource = refType2.RefDataSource = "RefPartnerDTO";
                        refType1.RefObject = refType2.RefObject = "PartnerDTO";
                        refType1.RefBussCode = refType2.RefBussCode = "AA1003";
                        refType1.RefWhere = refType2.RefWhere = "PartnerClassDTO.Disabled=0  " + partnerClassWhere + " and " + partnerClassPurchaseDeptsql + ":(PartnerAddresDTOs.IsDefaultAddress=1 or PartnerAddresDTOs.IsDefaultAddress is null) and PartnerDTO.Disabled=0 and PartnerDTO.PartnerType<>'211' and " + privilegeManager.GetDataAuthSql("PartnerDTO") + partnerWhere;
                        refType1.DropDownWhere = refType2.DropDownWhere = "PartnerDTO.Disabled=0 and PartnerDTO.PartnerType<>'211' and " + privilegeManager.GetDataAuthSql("PartnerDTO") + partnerWhere;
                        unitSaleVisible = "none";
                        unitPurchaseVisible = "block";
                        // The process-unit row appears only when the "Process" account option is
                        // true.
                        if (process) processVisible = "block";
                        cbSaleUnit.Checked = false;
                        cbPurchaseUnit.Checked = true;
                        cbPurchaseUnit.Text = GetGlobalResourceObject("AA", "AA_Price_ManufactureUnit").ToString();
                    }
                    #endregion
                    break;
            }
            // Runs for every non-empty type, after the branch-specific settings, so the inventory
            // class and inventory references are always configured.
            refInventoryClass.RefDataSource = "InventoryClassDTOOnlyTree";
            // Inventory and InventoryCountLevelPrice use the organization-only class filter. Every
            // other type also accepts classes with idMarketingOrgan=1.
            if (type == "Inventory" || type == "InventoryCountLevelPrice")//物料，档期成本价调价单弹窗
            {
                refInventoryClass.RefWhere = "InventoryClassDTO.Disabled=0 " + inventoryClassWhereForMarketing + " and " + inventoryClassPurchaseDeptsql + ":InventoryClassDTO.isEndNode=1 " + inventoryClassWhereForMarketing;
            }
            else
            {
                refInventoryClass.RefWhere = "InventoryClassDTO.Disabled=0 " + inventoryClassWhere + " and " + inventoryClassPurchaseDeptsql + ":InventoryClassDTO.isEndNode=1 " + inventoryClassWhere;
            }
            refInventory1.RefDataSource = refInventory2.RefDataSource = "RefInventoryDTO";
            refInventory1.RefObject = refInventory2.RefObject = "InventoryDTO";
            refInventory1.RefBussCode = refInventory2.RefBussCode = "AA1022";
            // OutSourcedVendor offers only items with IsMadeRequest = 1. The other types offer
            // items flagged isSale, IsLaborCost or IsPurchase.
            if (type == "OutSourcedVendor")//非标委外加工商
            {
                refInventory1.RefWhere = refInventory2.RefWhere = "InventoryClassDTO.Disabled=0 " + inventoryClassWhere + "  and " + inventoryClassPurchaseDeptsql + ": InventoryDTO.Disabled=0  " + inventoryWhere + " and  InventoryDTO.IsMadeRequest = 1   and " + privilegeManager.GetDataAuthSql("InventoryDTO");
                refInventory1.DropDownWhere = refInventory2.DropDownWhere = "InventoryDTO.Disabled=0  " + inventoryWhere + " and  InventoryDTO.IsMadeRequest = 1   and " + privilegeManager.GetDataAuthSql("InventoryDTO");
            }
            else if (type == "Inventory" || type == "InventoryCountLevelPrice")
            {
                refInventory1.RefWhere = refInventory2.RefWhere = "InventoryClassDTO.Disabled=0  " + inventoryClassWhereForMarketing + " and " + inventoryClassPurchaseDeptsql + ": InventoryDTO.Disabled=0 " + inventoryWhereForMarketing + " and (InventoryDTO.isSale=1 or InventoryDTO.IsLaborCost=1 or InventoryDTO.IsPurchase = 1 ) and " + privilegeManager.GetDataAuthSql("InventoryDTO");
                refInventory1.DropDownWhere = refInventory2.DropDownWhere = "InventoryDTO.Disabled=0  " + inventoryWhereForMarketing + "  and (InventoryDTO.isSale=1 or InventoryDTO.IsLaborCost=1 or InventoryDTO.IsPurchase = 1)  and " + privilegeManager.GetDataAuthSql("InventoryDTO");
            }
            else
            {
                refInventory1.RefWhere = refInventory2.RefWhere = "InventoryClassDTO.Disabled=0  " + inventoryClassWhere + " and " + inventoryClassPurchaseDeptsql + ": InventoryDTO.Disabled=0 " + inventoryWhere + " and (InventoryDTO.isSale=1 or InventoryDTO.IsLaborCost=1 or InventoryDTO.IsPurchase = 1 ) and " + privilegeManager.GetDataAuthSql("InventoryDTO");
                refInventory1.DropDownWhere = refInventory2.DropDownWhere = "InventoryDTO.Disabled=0  " + inventoryWhere + "  and (InventoryDTO.isSale=1 or InventoryDTO.IsLaborCost=1 or InventoryDTO.IsPurchase = 1)  and " + privilegeManager.GetDataAuthSql("InventoryDTO");
            }
            // The class checkbox label is the type name followed by the class suffix resource. If
            // type1 is still null, for example for an unrecognized type, the label is just the
            // suffix, because C# concatenation treats null as empty.
            cbTypeClass1.Text = type1 + GetGlobalResourceObject("AA", "AA_Price_Class").ToString();
            cbType1.Text = type1;
            // Department is skipped because it already hid these controls by style. For other
            // types, Visible=false stops them rendering at all when partner classification is off.
            if (type != "Department")
            {
                cbTypeClass1.Visible = refClass1.Visible = Ufida.T.UIP.Util.GetSystemOption.HasPartnerClassified();
            }
            // Applies to every non-empty type: the inventory class row renders only when inventory
            // classification is enabled.
            cbInventoryClass.Visible = refInventoryClass.Visible = Ufida.T.UIP.Util.GetSystemOption.HasInventoryClassified();
        }
    }
}
