/*
 * Sets up a price-lookup dialog page whose pickers and visible sections depend on the "type"
 * query-string value. Page_Load first sets the localized labels. It then branches on the type: two
 * codes set up store pickers, and the others set up department, district or class-based lookups.
 * Every non-empty type then shares the same inventory-picker filters and retail-unit defaults. The
 * string fields hold CSS display values ("block" or "none") chosen during this pass, and
 * SetStoreTypeRef and SetStoreRef fill the store-related controls for the store branches.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using AjaxPro;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Interface;
using Ufida.T.BAP.Web.Manager;
using Ufida.T.UIP.Util;
using Ufida.T.EAP.Data.Enumerate;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.AopBase;
using Ufida.T.UIP.Web.Manager;
using Ufida.T.EAP.Interface.Impl;
using Ufida.T.BAP.Web.BackService;
using Ufida.T.BAP.Web.MasterData;
using Ufida.T.BAP.Web.Manager.Rule;
using Ufida.T.EAP.Web.Common;
using Ufida.T.EAP.DataControl;
using Ufida.T.SM.Interface;
using Ufida.T.EAP.WebController;
using Ufida.T.EAP.WebComponent;
using Ufida.T.SM.Manager;


public partial class BaseInfo_PriceStrategy_GetDataStoreInventoryPrice : System.Web.UI.Page
{
    /// <summary>
    /// Caption for the first type picker, shown through cbType1; for type 2194 or an unrecognized
    /// type nothing assigns it, so it stays null.
    /// </summary>
    protected string type1;

    /// <summary>
    /// Defaults apply when no type is given: the sale unit and store sections are shown, and the
    /// others are hidden.
    /// </summary>
    protected string typeClass = "none";
    protected string unitSaleVisible = "block";
    protected string unitPurchaseVisible = "none";
    protected string unitRetailVisible = "none";
    protected string storeTypeClass = "none";
    protected string storevisible = "block";
    protected string storeProperty = "none";

    /// <summary>
    /// Resolved once per page instance when the field initializer runs, before Page_Load.
    /// </summary>
    Ufida.T.SM.AccountOption.Interface.IAccountOptionService accountOptionService =  ServiceFactory.getService() as Ufida.T.SM.AccountOption.Interface.IAccountOptionService;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Registers the helper types so client script can call them asynchronously.
        AjaxPro.Utility.RegisterTypeForAjax(typeof(Ufida.T.UIP.Util.RefSetHelper));
        Ufida.T.EAP.WebController.AjaxHelper.Register();

        string type = Request.QueryString["type"];

        // These are names of client-side script functions, not server event handlers; the two type
        // pickers share one handler, as do the two inventory pickers.
        refType1.OnRefChanged = refType2.OnRefChanged = "TypeRefChangeHandler";
        refInventoryClass.OnRefClicked = "InventoryClassRefChangeHandler";
        refInventory1.OnRefChanged = refInventory2.OnRefChanged = "InventoyRefChangeHandler";

        PrivilegeManager pm = new PrivilegeManager();
        cbInventoryClass.Text = this.GetGlobalResourceObject("AA", "ClientTip_InventoryClassList_008").ToString();
        cbInventory.Text = this.GetGlobalResourceObject("AA", "AA_Price_Inventory").ToString();
        cbAllUnit.Text = this.GetGlobalResourceObject("AA", "AA_Price_AllUnit").ToString(); ;

        btnOK.Text = this.GetGlobalResourceObject("AA", "AA_Price_BtnOK").ToString();
        btnCancel.Text = this.GetGlobalResourceObject("AA", "AA_Price_BtnCancel").ToString();
        cbPurchaseUnit.Text = this.GetGlobalResourceObject("AA", "AA_Price_BuyUnit").ToString();

        // Without a type only the labels above are set, and every picker keeps its markup
        // configuration.
        if (!string.IsNullOrEmpty(type))
        {
            if (type == "2190")
            {
                // 2190 and 2191 both build store pickers; 2191 also hides the store section.
                SetStoreTypeRef();
                SetStoreRef(pm);

            }
            else if (type == "2191")
            {
                storevisible = "none";
                SetStoreTypeRef();
                SetStoreRef(pm);
            }
            else if (type == "2192")
            {
                storevisible = "none";
                storeProperty = "block";
                cbProperty.Text = this.GetGlobalResourceObject("AA", "AA_Price_Department").ToString();
                type1 = this.GetGlobalResourceObject("AA", "AA_Price_Department").ToString();
                MultiRefProperty.RefDataSource = "DepartmentOnlyTree";
                MultiRefProperty.RefObject = "DepartmentDTO";
                // The department tree is filtered to enabled departments within the user's data
                // authority, and the part after the colon keeps only leaf nodes.
                MultiRefProperty.RefWhere = "DepartmentDTO.Disabled=0 and " + pm.GetDataAuthSql("DepartmentDTO") + ":DepartmentDTO.isEndNode=1";
                refType1.RefDataSource = refType2.RefDataSource = "RefDepartmentDTO";
                refType1.RefObject = refType2.RefObject = "DepartmentDTO";
                refType1.RefBussCode = refType2.RefBussCode = "AA1001";
                refType1.RefCategoryTreeVisible = refType2.RefCategoryTreeVisible = false;
                string department = "DepartmentDTO.Disabled=0 and DepartmentDTO.IsEndNode=1 AND DepartmentDTO.idMarketingOrgan='1' and " + pm.GetDataAuthSql("DepartmentDTO");
                refType1.RefWhere = refType2.RefWhere = "DepartmentDTO.Disabled=0 and DepartmentDTO.IsEndNode=1 AND DepartmentDTO.idMarketingOrgan='1' and " + pm.GetDataAuthSql("DepartmentDTO");
                refType1.DropDownWhere = refType2.DropDownWhere = "DepartmentDTO.Disabled=0 and DepartmentDTO.IsEndNode=1 AND DepartmentDTO.idMarketingOrgan='1' and " + pm.GetDataAuthSql("DepartmentDTO");
            }
            else if (type == "2193")
            {
                cbProperty.Text = this.GetGlobalResourceObject("AA", "ClientTip_DistrictList_008").ToString();

                storevisible = "none";
                storeProperty = "block";
                type1 = this.GetGlobalResourceObject("AA", "ClientTip_DistrictList_008").ToString();

                refType1.RefDataSource = refType2.RefDataSource = "RefDistrictDTO";
                refType1.RefObject = refType2.RefObject = "DistrictDTO";
                refType1.RefCategoryTreeVisible = refType2.RefCategoryTreeVisible = false;
                string distroct = "DistrictDTO.Disabled=0 and DistrictDTO.IsEndNode=1 and " + pm.GetDataAuthSql("DistrictDTO");
                // The leading colon leaves the part before the separator empty, so the district
                // filter sits only in the second segment; the drop-down filter uses the same
                // condition without the separator.
                refType1.RefWhere = refType2.RefWhere = ":" + distroct;
                refType1.DropDownWhere = refType2.DropDownWhere = distroct;
                MultiRefProperty.RefDataSource = "DistrictDTOOnlyTree";
                MultiRefProperty.RefObject = "DistrictDTO";
                MultiRefProperty.RefWhere = distroct;
            }
            else if (type == "2194")
            {
                typeClass = "block";
                storevisible = "none";
                // For this type the partner field is hidden directly on the server control rather
                // than through a display-string field.
                fieldPartner.Style.Add(HtmlTextWriterStyle.Display, "none");
            }

            // Runs for every non-empty type, including values matched by no branch above.
            refInventoryClass.RefDataSource = "InventoryClassDTOOnlyTree";
            Ufida.T.AA.Interface.IInventoryClassService inventoryClassService = ServiceFactory.getService() as Ufida.T.AA.Interface.IInventoryClassService;
            // The class-authority condition comes from the inventory class service and is reused
            // in the inventory filters below.
            string invClz = inventoryClassService.GetInventoryClassRefWhere(true);
            refInventoryClass.RefWhere = "InventoryClassDTO.Disabled=0 and " + invClz + ":InventoryClassDTO.isEndNode=1";

            refInventory1.RefDataSource = refInventory2.RefDataSource = refMutiInventory.RefDataSource = "RefInventoryDTO";
            refInventory1.RefObject = refInventory2.RefObject = refMutiInventory.RefObject = "InventoryDTO";
            refInventory1.RefBussCode = refInventory2.RefBussCode = refMutiInventory.RefBussCode = "AA1022";
            // The picker filter restricts classes before the colon, and after it keeps only
            // enabled items that are either saleable or labor-cost items within the user's
            // authority; the drop-down filter repeats only the item conditions.
            string inventory = "InventoryClassDTO.Disabled=0 and " + invClz + ": InventoryDTO.Disabled=0 and (InventoryDTO.isSale=1 or InventoryDTO.IsLaborCost=1 ) and " + pm.GetDataAuthSql("InventoryDTO");
            refInventory1.RefWhere = refInventory2.RefWhere = refMutiInventory.RefWhere = inventory;
            refInventory1.DropDownWhere = refInventory2.DropDownWhere = "InventoryDTO.Disabled=0 and (InventoryDTO.isSale=1 or InventoryDTO.IsLaborCost=1 ) and " + pm.GetDataAuthSql("InventoryDTO"); ;

            // Overrides the defaults so the retail unit is the only unit option shown and checked.
            unitSaleVisible = "none";
            unitRetailVisible = "block";
            unitPurchaseVisible = "none";
            cbSaleUnit.Checked = false;
            cbRetailUnit.Checked = true;
            cbAllUnit.Checked = false;
            cbRetailUnit.Text = this.GetGlobalResourceObject("AA", "AA_Price_RetailUnit").ToString();
        }

        cbType1.Text = type1;

        // Hides the inventory class checkbox and picker when the system option reports that
        // inventories are not classified.
        cbInventoryClass.Visible = refInventoryClass.Visible = GetSystemOption.HasInventoryClassified();
    }

    private void SetStoreTypeRef()
    {
        // Switches from the class section to the store-type combo.
        typeClass = "none";
        storeTypeClass = "block";

        IEnumService enumService = (IEnumService)ServiceFactory.getService();

        Ufida.T.EAP.Domains.EnumObj enumStoreType = enumService.getEnumByName("StoreType");

        // The combo starts with an entry whose value is "all", followed by each item of the
        // StoreType enumeration, using its Id as the value.
        refComboStoreType.AddItem("全部", "all");
        foreach (var item in enumStoreType.Items)
            refComboStoreType.AddItem(item.Name, item.Id);
    }

    private void SetStoreRef(PrivilegeManager pm)
    {
        // Sets the picker caption to the store label, which Page_Load copies to cbType1.
        type1 = "门店";
        refType1.RefDataSource = refType2.RefDataSource = "RefStoreDTO";
        refType1.RefObject = refType2.RefObject = "StoreDTO";
        refType1.RefBussCode = refType2.RefBussCode = "AA1065";
        // Both the picker and the drop-down limit stores to the two store-type codes listed and to
        // the user's data authority.
        refType1.RefWhere = refType2.RefWhere = "StoreDTO.Disabled=0 and " + pm.GetDataAuthSql("StoreDTO") + ": [StoreDTO].storetype in ('1612','1613') and " + pm.GetDataAuthSql("StoreDTO");
        refType1.DropDownWhere = refType2.DropDownWhere = "StoreDTO.Disabled=0 and [StoreDTO].storetype in ('1612','1613') and " + pm.GetDataAuthSql("StoreDTO");

        // Also hands the same authority condition to the page through storeAuth.Value.
        storeAuth.Value = pm.GetDataAuthSql("StoreDTO");
    }
}
