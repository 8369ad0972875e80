/*
 * Builds a price-data selection page whose visible pickers depend on the "dimensionvalue" and
 * "type" query-string parameters. Page_Load registers Ajax types and calls InitVoucherStatus to
 * set client handler names and captions. It then derives the protected visibility strings from the
 * dimension value and, for dimension "3", fills the brand combo. When a type is given, it
 * configures the customer, customer-class, inventory-class and inventory reference controls with
 * filter expressions limited to the current user's marketing organization and the data-permission
 * SQL. The protected strings hold display values ("block", "none" or empty).
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Ufida.T.BAP.Web.Manager;
using Ufida.T.EAP.WebControls;
using Ufida.T.BAP.Web.Com;
using Ufida.T.AA.Interface;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Compress;
using Ufida.T.UIP.Util;

public partial class BaseInfo_PriceStrategy_GetDataCusInvPrice : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// SaleUnit加载方式
    /// </summary>
    protected string unitSaleVisible = "block";
    /// <summary>
    /// PurchaseUnit加载方式
    /// </summary>
    protected string unitPurchaseVisible = "none";
    /// <summary>
    /// RetailUnit加载方式
    /// </summary>
    protected string unitRetailVisible = "none";
    /// <summary>
    /// 存货加载方式
    /// </summary>
    protected string inventoryVisible = string.Empty;
    /// <summary>
    /// 品牌加载方式
    /// </summary>
    protected string corbrandVisible = string.Empty;
    /// <summary>
    /// 存货维度加载方式
    /// </summary>
    protected string inventoryDiVisible = string.Empty;
    /// <summary>
    /// 存货分类加载方式
    /// </summary>
    protected string inventoryClassVisible = string.Empty;
    /// <summary>
    /// 客户加载方式
    /// </summary>
    protected string customerVisible = string.Empty;
    /// <summary>
    /// 客户分类加载方式
    /// </summary>
    protected string customerclassVisible = string.Empty;
    /// <summary>
    /// Caption base chosen from the "type" parameter and used for both cbCustomer and
    /// cbPartnerClass; stays empty when the type matches neither switch case.
    /// </summary>
    protected string customerTxt = string.Empty;
    /// <summary>
    /// 维度键值
    /// </summary>
    protected string dimensionValue = string.Empty;
    /// <summary>
    /// Resolved from ServiceFactory when the page object is constructed, before Page_Load runs.
    /// </summary>
    Ufida.T.SM.AccountOption.Interface.IAccountOptionService accountOptionService = ServiceFactory.getService() as Ufida.T.SM.AccountOption.Interface.IAccountOptionService;

    /// <summary>
    /// 获取维度键值
    /// </summary>
    /// <returns></returns>
    private string GetDimensionvalue()
    {
        // Defaults to empty, so a missing parameter makes every dimension comparison in Page_Load
        // false: inventory, brand and inventory-class areas get "none", while inventoryDiVisible
        // stays empty.
        string value = string.Empty;
        if (Request.QueryString["dimensionvalue"] != null)
        {
            value = Request.QueryString["dimensionvalue"];
        }
        return value;
    }
    

    /// <summary>
    /// 初始页面上控件的值
    /// </summary>
    private void InitVoucherStatus()
    {
        // Handlers are assigned by name as strings; both customer pickers share one change
        // handler, and so do both inventory pickers.
        refPartnerClass.OnRefClicked = "ClassRefChangeHandler";
        refCustomer1.OnRefChanged = refCustomer2.OnRefChanged = "TypeRefChangeHandler";
        refInventoryClass.OnRefClicked = "InventoryClassRefChangeHandler";
        refInventory1.OnRefChanged = refInventory2.OnRefChanged = "InventoyRefChangeHandler";
        PrivilegeManager privilegeManager = new PrivilegeManager();
        cbInventoryClass.Text = GetGlobalResourceObject("AA", "ClientTip_InventoryClassList_008").ToString();
        cbInventory.Text = GetGlobalResourceObject("AA", "AA_Price_Inventory").ToString();
        cbAllUnit.Text = this.GetGlobalResourceObject("AA", "AA_Price_AllUnit").ToString();
        btnOK.Text = GetGlobalResourceObject("AA", "AA_Price_BtnOK").ToString();
        btnCancel.Text = GetGlobalResourceObject("AA", "AA_Price_BtnCancel").ToString();
        cbPurchaseUnit.Text = this.GetGlobalResourceObject("AA", "AA_Price_BuyUnit").ToString();
    }
    /// <summary>
    /// Loads the "CorpBrand" enum and adds only the items whose CustomUse is false, using Name as
    /// text and Id as value; Page_Load calls this only for dimension "3".
    /// </summary>
    void BindCorBrand()
    {
        Ufida.T.EAP.Interface.IEnumService es = ServiceFactory.getService() as Ufida.T.EAP.Interface.IEnumService;
        Ufida.T.EAP.Domains.EnumObj enumObj = es.getEnumByName("CorpBrand");

        foreach (Ufida.T.EAP.Domains.EnumItem item in enumObj.Items)
        {
            if (!item.CustomUse)
            {
                refComboCorBand.AddItem(item.Name, item.Id);
            }
        }
    }


    /// <summary>
    /// Handles the Load event of the Page control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registers RefSetHelper and the AjaxHelper on every request, ahead of control setup.
        AjaxPro.Utility.RegisterTypeForAjax(typeof(RefSetHelper));//注册AJAX类型
        Ufida.T.EAP.WebController.AjaxHelper.Register();
        PrivilegeManager privilegeManager = new PrivilegeManager();
        InitVoucherStatus();//初始化页面上控件的一些属性
        string type = string.Empty;
        if (Request.QueryString["type"] != null)
        {
            //价格单种类
            type = Request.QueryString["type"];
        }
        dimensionValue = GetDimensionvalue();
        //根据维度来决定页面的显示
        inventoryVisible = dimensionValue == "1" ? string.Empty : "none";
        corbrandVisible = dimensionValue == "3" ? string.Empty : "none";
        inventoryClassVisible = dimensionValue == "2" || dimensionValue == "1" ? string.Empty : "none";
        inventoryDiVisible = dimensionValue == "4" ? "none" : string.Empty;
        if (dimensionValue == "3")
        {
            BindCorBrand();
        }

        IAACommonService IService = ServiceFactory.getService() as IAACommonService;
        MarketingOrganDTO Market = IService.GetMarketByCurrentLogInUser();
        // Partner and partner-class fragments match only the current user's organization ID.
        string Mar_query = " AND PartnerDTO.idMarketingOrgan='" + Market.ID + "' ";
        string MarkClass_query = " AND PartnerClassDTO.idMarketingOrgan='" + Market.ID + "' ";
        // Inventory-class and inventory fragments also accept rows whose idMarketingOrgan is 1,
        // besides the user's organization.
        string Mkt_Partner_query = " And (InventoryClassDTO.idMarketingOrgan=1   or InventoryClassDTO.idMarketingOrgan='" + Market.ID + "' )";
        string Invquery = " And (InventoryDTO.idMarketingOrgan=1   or InventoryDTO.idMarketingOrgan='" + Market.ID + "' )";

        // Without a type, no reference control gets a data source or filter, and the unit, class
        // and customer captions keep their markup defaults.
        if (!string.IsNullOrEmpty(type))
        {
            //初始化参照及对应字段
            switch (type)
            {
                //客商
                case "Customer":
                    customerTxt = GetGlobalResourceObject("AA", "AA_Price_Customer").ToString();                    
                    break;
                //客商分类
                case "PartnerClassPrice":
                    customerVisible = "none";
                    customerTxt = GetGlobalResourceObject("AA", "AA_Price_PartnerClassPrice").ToString();
                    break;
            }


            refPartnerClass.RefDataSource = "PartnerClassDTOOnlyTree";
            IPartnerClassService PartnerClassServ = ServiceFactory.getService() as IPartnerClassService;//客商分类查看分级
            IInventoryClassService InvClassServ = ServiceFactory.getService() as IInventoryClassService;//存货分类查看分级
            string PartnerClassRefWhere = PartnerClassServ.GetPartnerClassRefWhere(true);
            // Built as two parts joined by a colon: the first combines enabled classes, the
            // organization fragment and the service's class clause; the second adds isEndNode=1
            // and repeats the organization fragment.
            refPartnerClass.RefWhere = "PartnerClassDTO.Disabled=0  " + MarkClass_query + " and " + PartnerClassRefWhere + ":" + "PartnerClassDTO.isEndNode=1 " + MarkClass_query;//所有客商分类
            refCustomer1.RefDataSource = refCustomer2.RefDataSource = "RefPartnerDTO";
            refCustomer1.RefObject = refCustomer2.RefObject = "PartnerDTO";
            refCustomer1.RefBussCode = refCustomer2.RefBussCode = "AA1003";
            // Same class part as refPartnerClass. After the colon, it keeps enabled partners whose
            // PartnerType is not '226' and whose default-address flag is 1 or null. It then adds
            // the data-permission clause and the organization fragment.
            refCustomer1.RefWhere = refCustomer2.RefWhere = "PartnerClassDTO.Disabled=0 " + MarkClass_query + " and " + PartnerClassRefWhere + ":" +/*客户端NULL的判断*/ "(PartnerAddresDTOs.IsDefaultAddress=1 or PartnerAddresDTOs.IsDefaultAddress is null) and PartnerDTO.Disabled=0 and PartnerDTO.PartnerType<>'226' and " + privilegeManager.GetDataAuthSql("PartnerDTO") + Mar_query;
            // Matches the part after the colon in RefWhere, so typed drop-down lookups and tree
            // browsing return the same partners.
            refCustomer1.DropDownWhere = refCustomer2.DropDownWhere = "(PartnerAddresDTOs.IsDefaultAddress=1 or PartnerAddresDTOs.IsDefaultAddress is null) and PartnerDTO.Disabled=0 and PartnerDTO.PartnerType<>'226' and " + privilegeManager.GetDataAuthSql("PartnerDTO") + Mar_query;

            refInventoryClass.RefDataSource = "InventoryClassDTOOnlyTree";
            string InvClassRefWhere = InvClassServ.GetInventoryClassRefWhere(true);
            refInventoryClass.RefWhere = "InventoryClassDTO.Disabled=0 " + Mkt_Partner_query + " and " + InvClassRefWhere + ":" + "InventoryClassDTO.isEndNode=1 " + Mkt_Partner_query;//所有存货分类
            refInventory1.RefDataSource = refInventory2.RefDataSource = "RefInventoryDTO";
            refInventory1.RefObject = refInventory2.RefObject = "InventoryDTO";
            refInventory1.RefBussCode = refInventory2.RefBussCode = "AA1022";
            // The item part keeps enabled inventory flagged for sale, labor cost or purchase, plus
            // the organization fragment and the data-permission clause for InventoryDTO.
            refInventory1.RefWhere = refInventory2.RefWhere = "InventoryClassDTO.Disabled=0 " + Mkt_Partner_query + "  and " + InvClassRefWhere + ": InventoryDTO.Disabled=0  " + Invquery + " and (InventoryDTO.isSale=1 or InventoryDTO.IsLaborCost=1 or InventoryDTO.IsPurchase = 1) and " + privilegeManager.GetDataAuthSql("InventoryDTO");
            // Repeats the item part of RefWhere without the class condition, for drop-down
            // lookups.
            refInventory1.DropDownWhere = refInventory2.DropDownWhere = "InventoryDTO.Disabled=0  " + Invquery + " and (InventoryDTO.isSale=1 or InventoryDTO.IsLaborCost=1 or InventoryDTO.IsPurchase = 1) and " + privilegeManager.GetDataAuthSql("InventoryDTO");//所有存货

            cbSaleUnit.Text = GetGlobalResourceObject("AA", "AA_Price_SaleUnit").ToString();
            //支持客商分类获取
            cbPartnerClass.Text = customerTxt + this.GetGlobalResourceObject("AA", "AA_Price_Class").ToString();
            cbCustomer.Text = customerTxt;
            // Runs after the pickers are configured, so a picker hidden by the system option still
            // has its data source and filter set.
            cbPartnerClass.Visible = refPartnerClass.Visible = GetSystemOption.HasPartnerClassified();
            cbInventoryClass.Visible = refInventoryClass.Visible = GetSystemOption.HasInventoryClassified();
            
        }
    }
}
