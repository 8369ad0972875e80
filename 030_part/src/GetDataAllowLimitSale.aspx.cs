/*
 * Builds the option page for limited-sale pricing. On each load it reads the dimensionvalue and
 * saleControlModeValue query parameters and HTML-encodes them. It turns the dimension code into
 * display-style strings that the markup uses to show or hide the inventory, brand, inventory
 * class, customer and customer class sections. Page_Load first sets handlers and captions through
 * InitVoucherStatus, then chooses the customer caption, fills the brand combo for brand
 * dimensions, and configures each reference control's data source and filters, appending
 * data-permission SQL from PrivilegeManager.
 */
#region Using

using System;
using System.Web;
using Ufida.T.AA.Interface;
// using Ufida.T.DTO.SM; nothing here uses it, and in the one-assembly build that namespace would hide the class Ufida.T.EAP.Domains.DTO
// using Ufida.T.DTO.Services; nothing here uses it, and in the one-assembly build that namespace would hide the class Ufida.T.EAP.Domains.DTO
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Exceptions;
using Ufida.T.EAP.Exceptions.Authorization;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.Utils.Security;
using Ufida.T.EAP.WebComponent;
using Ufida.T.EAP.WebControls;
using Ufida.T.EAP.WebController;
using Ufida.T.UIP.Util;
using Ufida.T.BAP.Web;
using Ufida.T.SM.AccountOption.Interface;
// using Ufida.T.DTO.UIP; nothing here uses it, and in the one-assembly build that namespace would hide the class Ufida.T.EAP.Domains.DTO
using Ufida.T.EAP.DataStruct;
using Ufida.T.BAP.Web.Manager;

#endregion


public class BaseInfo_PriceStrategy_GetDataAllowLimitSale : System.Web.UI.Page
{

    #region 页面逻辑
    /// <summary>
    /// Resolved when the page instance is constructed; Page_Load uses it only to read the
    /// IsMultiMarketing account option.
    /// </summary>
    IAccountOptionService accountOptionService = ServiceFactory.getService() as IAccountOptionService;

    /// <summary>
    /// 单位可售包含定价
    /// </summary>
    protected string unitSaleVisible = "block";

    /// <summary>
    /// 存货控制定价
    /// </summary>
    protected string inventoryVisible = string.Empty;

    /// <summary>
    /// 存货规格定价
    /// </summary>
    protected string inventoryDiVisible = string.Empty;    

    /// <summary>
    /// 存货分类控制定价
    /// </summary>
    protected string inventoryClassVisible = string.Empty;

    /// <summary>
    /// 往来单位控制定价
    /// </summary>
    protected string customerVisible = string.Empty;

    /// <summary>
    /// 客户分类控制定价
    /// </summary>
    protected string customerclassVisible = string.Empty;

    /// <summary>
    /// 品牌控制定价
    /// </summary>
    protected string corbrandVisible = string.Empty;

    /// <summary>
    /// Encoded dimension code from the query string; when the parameter is absent it stays empty,
    /// and every conditional section style below becomes none.
    /// </summary>
    protected string dimensionValue = string.Empty;

    /// <summary>
    /// 客户-存货规格控制定价
    /// </summary>
    protected string isCustomerInventoryDimension = string.Empty;


    /// <summary>
    /// Encoded copy of the saleControlModeValue parameter; it is echoed into TextAllowLimitSale
    /// and, together with dimension 104, decides whether the customer-inventory-dimension section
    /// shows.
    /// </summary>
    protected string saleControlModeValue = string.Empty;

    /// <summary>
    /// Returns the encoded dimensionvalue parameter, or an empty string when it is missing, so the
    /// comparisons in Page_Load never see null.
    /// </summary>
    private string GetDimensionvalue()
    {
        string result = string.Empty;

        if (Request.QueryString["dimensionvalue"] != null)
        {
            result = HttpInterceptor.HtmlEncode(Request.QueryString["dimensionvalue"]);
        }

        return result;
    }
    #endregion

    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
    }

    protected HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }

    /// <summary>
    /// 状态控件事件注册
    /// </summary>
    private void InitVoucherStatus()
    {
        // Handler names are assigned as strings; the two customer combos share one change handler,
        // and so do the two inventory combos.
        refPartnerClass.OnRefClicked = "ClassRefChangeHandler";
        refCustomer1.OnRefChanged = refCustomer2.OnRefChanged = "TypeRefChangeHandler";
        refInventoryClass.OnRefClicked = "InventoryClassRefChangeHandler";
        refInventory1.OnRefChanged = refInventory2.OnRefChanged = "InventoyRefChangeHandler";
        new PrivilegeManager();
        
        cbInventoryClass.Text = this.GetGlobalResourceObject("AA", "ClientTip_InventoryClassList_008").ToString();
        
        IsInventoryPartnerMulticode.Text = "带入往来单位存货设置";
        cbInventory.Text = this.GetGlobalResourceObject("AA", "AA_Price_Inventory").ToString();

        btnOK.Text = this.GetGlobalResourceObject("AA", "AA_Price_BtnOK").ToString();
        btnCancel.Text = this.GetGlobalResourceObject("AA", "AA_Price_BtnCancel").ToString();

        // Default caption only; Page_Load overwrites customerTxt according to the dimension code
        // before the captions are built from it.
        customerTxt = this.GetGlobalResourceObject("AA", "AA_Price_Customer").ToString();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // AjaxPro exposes RefSetHelper's Ajax methods to the page script; AjaxHelper.Register is
        // called right after.
        AjaxPro.Utility.RegisterTypeForAjax(typeof(RefSetHelper));
        AjaxHelper.Register();

        PrivilegeManager privilegeManager = new PrivilegeManager();
        
        // Runs before the caption logic below, because it sets customerTxt and Page_Load may then
        // replace it.
        InitVoucherStatus();

        if (Request.QueryString["saleControlModeValue"] != null)
        {
            saleControlModeValue = HttpInterceptor.HtmlEncode(Request.QueryString["saleControlModeValue"]);
        }

        dimensionValue = GetDimensionvalue();

        TextAllowLimitSale.Text = saleControlModeValue;

        // Each style is empty (shown) for its codes and none otherwise; for example, 203 shows the
        // brand and customer class sections and hides inventory, inventory class and customer.
        inventoryVisible = (dimensionValue == "104" || dimensionValue == "204") ? string.Empty : "none";
        corbrandVisible = (dimensionValue == "103" || dimensionValue == "203") ? string.Empty : "none";
        inventoryClassVisible = (dimensionValue == "102" || dimensionValue == "202") ? string.Empty : "none";
        customerVisible = (dimensionValue == "102" || dimensionValue == "103" || dimensionValue == "104") ? string.Empty : "none";
        customerclassVisible = (dimensionValue == "202" || dimensionValue == "203" || dimensionValue == "204") ? string.Empty : "none";

        // Shown only when the dimension is 104 and the mode is 56242 together; any other pair
        // gives none.
        isCustomerInventoryDimension = (dimensionValue == "104" && saleControlModeValue == "56242") ? string.Empty : "none"; 

        // Codes 102 and 104 use the customer resource; every other code, including empty, uses the
        // partner-class-price resource.
        if (dimensionValue == "102" || dimensionValue == "104")
        {
            customerTxt = this.GetGlobalResourceObject("AA", "AA_Price_Customer").ToString();
        }
        else
        {
            customerTxt = this.GetGlobalResourceObject("AA", "AA_Price_PartnerClassPrice").ToString();
        }
        // The brand combo is filled under the same condition that makes the brand section visible.
        if (dimensionValue == "103" || dimensionValue == "203")
        {
            BindCorBrand();
        }

        // GetAccValue is called with a null first argument; a null result converts to false, so
        // the marketing-organ condition is then left out.
        bool isMultiMarketing = Convert.ToBoolean(accountOptionService.GetAccValue(null, "IsMultiMarketing"));
        string par = string.Empty;
        if (isMultiMarketing)
        {
            // The fragment starts with AND and is padded with spaces so it can be appended
            // straight after the data-permission SQL in both customer filters.
            par = " AND PartnerDTO.idMarketingOrgan='1' ";
        }
        refPartnerClass.RefDataSource = "PartnerClassDTOOnlyTree";
        IPartnerClassService service = ServiceFactory.getService() as IPartnerClassService;
        IInventoryClassService srv = ServiceFactory.getService() as IInventoryClassService;
        // The same class filter is reused for the class picker and both customer combos.
        string clsWheresql = service.GetPartnerClassRefWhere(true);
        this.refPartnerClass.RefWhere = "PartnerClassDTO.Disabled=0 and " + clsWheresql + ":PartnerClassDTO.isEndNode=1";
        this.refCustomer1.RefDataSource = refCustomer2.RefDataSource = "RefPartnerDTO";

        this.refCustomer1.RefObject = refCustomer2.RefObject = "PartnerDTO";
        this.refCustomer1.RefBussCode = refCustomer2.RefBussCode = "AA1003";

        // Both combos get the same popup filter and the same dropdown filter. Only the popup
        // filter carries the class filter and the default-address condition. Both filters end with
        // the multi-marketing fragment, which is empty when the option is off.
        this.refCustomer1.RefWhere = refCustomer2.RefWhere = "PartnerClassDTO.Disabled=0  and " + clsWheresql + ":(PartnerAddresDTOs.IsDefaultAddress=1 or PartnerAddresDTOs.IsDefaultAddress is null) and PartnerDTO.Disabled=0 and PartnerDTO.PartnerType<>'226' and " + privilegeManager.GetDataAuthSql("PartnerDTO") + par;
        this.refCustomer1.DropDownWhere = refCustomer2.DropDownWhere = "PartnerDTO.Disabled=0 and PartnerDTO.PartnerType<>'226' and " + privilegeManager.GetDataAuthSql("PartnerDTO") + par; ;

        refInventoryClass.RefDataSource = "InventoryClassDTOOnlyTree";
        string invclswheresql = srv.GetInventoryClassRefWhere(true);
        refInventoryClass.RefWhere = "InventoryClassDTO.Disabled=0 and " + invclswheresql + ":InventoryClassDTO.isEndNode=1";

        this.refInventory1.RefDataSource = refInventory2.RefDataSource = "RefInventoryDTO";
        this.refInventory1.RefObject = refInventory2.RefObject = "InventoryDTO";
        this.refInventory1.RefBussCode = refInventory2.RefBussCode = "AA1022";
        // Inventory filters admit items flagged for sale, labor cost or purchase and add the
        // inventory data-permission SQL; as with customers, only the popup filter includes the
        // class filter.
        this.refInventory1.RefWhere = refInventory2.RefWhere = "InventoryClassDTO.Disabled=0 and " + invclswheresql + ": InventoryDTO.Disabled=0 and (InventoryDTO.isSale=1 or InventoryDTO.IsLaborCost=1 or InventoryDTO.IsPurchase = 1 ) and " + privilegeManager.GetDataAuthSql("InventoryDTO");
        refInventory1.DropDownWhere = refInventory2.DropDownWhere = "InventoryDTO.Disabled=0 and (InventoryDTO.isSale=1 or InventoryDTO.IsLaborCost=1 or InventoryDTO.IsPurchase = 1) and " + privilegeManager.GetDataAuthSql("InventoryDTO");


        // customerTxt holds its final value here; for code 102 the class checkbox reads the
        // customer resource followed by the class resource text.
        cbPartnerClass.Text = customerTxt + this.GetGlobalResourceObject("AA", "AA_Price_Class").ToString();
        cbCustomer.Text = customerTxt;

        // Each checkbox and its class picker share one visibility flag taken from the system
        // classification options.
        cbPartnerClass.Visible = this.refPartnerClass.Visible = GetSystemOption.HasPartnerClassified();
        cbInventoryClass.Visible = this.refInventoryClass.Visible = GetSystemOption.HasInventoryClassified();
    }

    /// <summary>
    /// 品牌
    /// </summary>
    private void BindCorBrand()
    {
        // Adds each CorpBrand enum item whose CustomUse is false to the brand combo, passing its
        // name and id, in the order the enum lists them.
        IEnumService service = ServiceFactory.getService() as IEnumService;
        EnumObj obj = service.getEnumByName("CorpBrand");
        foreach (EnumItem item in obj.Items)
        {
            if (!item.CustomUse)
            {
                this.refComboCorBand.AddItem(item.Name, item.Id);
            }
        }
    }

    #region 控件    

    protected System.Web.UI.WebControls.CheckBox IsInventoryPartnerMulticode;
    protected System.Web.UI.WebControls.CheckBox cbPartnerClass;
    protected MultiRefTextBox refPartnerClass;
    protected System.Web.UI.WebControls.CheckBox cbCustomer;
    protected RefComboBox refCustomer1;
    protected RefComboBox refCustomer2;
    protected System.Web.UI.HtmlControls.HtmlGenericControl fieldPartner;
    protected System.Web.UI.WebControls.CheckBox cbInventoryClass;
    protected MultiRefTextBox refInventoryClass;
    protected System.Web.UI.WebControls.CheckBox cbInventory;
    protected RefComboBox refInventory1;
    protected RefComboBox refInventory2;
    protected System.Web.UI.WebControls.CheckBox cbCorBand;
    protected RefComboBox refComboCorBand;
    protected DropDownComboList DropDownComboStoreType;
    protected System.Web.UI.HtmlControls.HtmlInputHidden storeAuth;

    protected System.Web.UI.WebControls.Label AllowLimitSaleLabel;
    protected System.Web.UI.WebControls.TextBox TextAllowLimitSale;
    protected System.Web.UI.WebControls.Literal Literal2;
    protected System.Web.UI.WebControls.TextBox txtGetCount;
    protected System.Web.UI.HtmlControls.HtmlGenericControl getCountFS;
    protected System.Web.UI.WebControls.Button btnOK;
    protected System.Web.UI.WebControls.Button btnCancel;
    protected DropDownGrid ddg;
    protected System.Web.UI.HtmlControls.HtmlGenericControl Span1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    /// <summary>
    /// Caption text for the partner checkbox; it is set in InitVoucherStatus and replaced in
    /// Page_Load according to the dimension code.
    /// </summary>
    protected string customerTxt;

    #endregion
}
