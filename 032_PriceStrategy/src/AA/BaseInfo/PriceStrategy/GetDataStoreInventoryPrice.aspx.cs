/*
 * Sets up a price-data query page. On each load, OnLoad reads the document type and grouping from
 * the query string and queries MasterFacade. From those results it decides which store, property,
 * type-range and unit controls are shown. Visibility is set both on server controls and in string
 * properties holding "block" or "none". Later steps in OnLoad overwrite choices made by the
 * per-type branches, so the order of the blocks matters. On postback the two type range boxes are
 * rebound and their values normalized before base.OnLoad runs.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Ufida.T.EAP.Util;
using Ufida.T.EAP.WebControls;

namespace AA.BaseInfo.PriceStrategy
{
    public partial class BaseInfo_PriceStrategy_GetDataStoreInventoryPrice : System.Web.UI.Page
    {

        protected int type;
        protected string type1 { get; set; }


        /// <summary>
        /// The three unit properties are reset to "none" on every load, and only the per-type
        /// branches or showUnit switch them to "block".
        /// </summary>
        protected string unitSaleVisible { get; set; }

        protected string unitPurchaseVisible { get; set; }
        protected string unitRetailVisible { get; set; }

        protected string storeTypeClass { get; set; }
        protected string storeProperty { get; set; }


        protected string storevisible { get; set; }
        
        /// <summary>
        /// Holds the effective type, after the BrandDTO rewrite for the forecast grouping.
        /// </summary>
        protected string popDtoName { get; set; }
        /// <summary>
        /// Passed to listData for both range boxes. It is set per type, then may be cleared later
        /// in OnLoad, and stays null for types that match no branch.
        /// </summary>
        protected string refType { get; set; }


        /// <summary>
        /// Assigned only on postback, from refType1.DbField with ".PK" swapped for ".Name"; for
        /// example "Type.PK" becomes "Type.Name".
        /// </summary>
        protected string field { get; set; }
        protected string bussDate { get; set; }

        protected string authType { get; set; }

        /// <summary>
        /// URL-decoded from the query string. It is the query type of the first MasterFacade call
        /// and selects the forecast and standard cost behaviour.
        /// </summary>
        protected string typeGroup { get; set; }
        /// <summary>
        /// Taken from the query string, but forced to "1" for IncomingBillDTO. The value "2"
        /// re-shows the store controls for FinancialIndexMakeDTO.
        /// </summary>
        protected string depOrIndex { get; set; }
        /// <summary>
        /// Copied from the storeAuth hidden field after base.OnLoad, and only used to pick the
        /// drop-down panel.
        /// </summary>
        protected string trans { get; set; }

        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
        }


        protected override void OnLoad(EventArgs e)
        {
            this.typeGroup = HttpUtility.UrlDecode(Request.QueryString["typeGroup"]);
            this.depOrIndex = Request.QueryString["depOrIndex"];
            // In the forecast grouping, "BrandDTO" inside the type name becomes "ModelsDTO", which
            // sends it through the ModelsDTO branch. Replace is called directly on the value, so
            // the type key must be present in that case.
            string type = this.typeGroup == "ForcastAmountByType" ? Request.QueryString["type"].Replace("BrandDTO", "ModelsDTO") : Request.QueryString["type"];
            this.popDtoName = type;
            this.authType = Request.QueryString["authType"];
            this.bussDate = Request.QueryString["BussinessDate"];

            // The first query uses the grouping as its type and asks for at most 200 rows.
            AA1009Params reqParams = new AA1009Params();
            reqParams.type = this.typeGroup;
            reqParams.top = 200;
            AA1009Returns ret = MasterFacade.QueryInfo<AA1009Returns>(reqParams);
            // Any exception while reading the result, such as a null ret, leaves the store
            // property hidden. Only BSC_012 equal to "1" shows it.
            try
            {
                this.storeProperty = ret.BSC_012 == "1" ? "" : "none";
            }
            catch
            {
                this.storeProperty = "none";
            }

            this.unitSaleVisible = "none";
            this.unitPurchaseVisible = "none";
            this.unitRetailVisible = "none";
            // Purchase-side documents hide the store controls and the retail unit box, and show
            // only the purchase unit.
            if (type == "IncomingDTO" || type == "PurchaseOrderDTO"
                || type == "PurchaseContractDTO" || type=="LaborCostPriceContractDTO" || type== "PurchaseDispatchBillDTO" || type=="PurchaseContractAmendmentDTO")
            {
                cbStore.Visible = false;
                lblStoreType.Visible = false;
                refComboStoreType.Visible = false;
                DropDownComboStoreType.Visible = false;

                cbRetailUnit.Visible = false;
                this.unitPurchaseVisible = "block";
                this.refType = "RefPurchasePriceItemDTO";
            }
            else if (type == "AllocationOutDTO" || type == "AllocationInDTO"
                || type == "SaleOrderDTO" || type == "SalePriceContractDTO" || type == "AllocationInBillDTO")
            {
                // Sale and allocation documents mirror the purchase branch but show the sale unit.
                cbStore.Visible = false;
                lblStoreType.Visible = false;
                refComboStoreType.Visible = false;
                DropDownComboStoreType.Visible = false;

                cbRetailUnit.Visible = false;
                this.unitSaleVisible = "block";
                this.refType = "RefSalePriceItemDTO";
            }
            else if (type == "RetailOrderDTO" || type == "RetailContractDTO")
            {
                // Retail documents are the only branch here that makes the store controls and the
                // retail unit box visible.
                cbStore.Visible = true;
                lblStoreType.Visible = true;
                refComboStoreType.Visible = true;
                DropDownComboStoreType.Visible = true;
                this.unitRetailVisible = "block";
                cbRetailUnit.Visible = true;
                this.refType = "RefRetailPriceItemDTO";
            }
            else if (type == "SaleIssueDTO")
            {
                // Like the sale branch, but with an empty refType.
                cbStore.Visible = false;
                lblStoreType.Visible = false;
                refComboStoreType.Visible = false;
                DropDownComboStoreType.Visible = false;

                cbRetailUnit.Visible = false;
                this.unitSaleVisible = "block";
                this.refType = "";
            }
            else if (type == "IncomingBillDTO")
            {
                cbStore.Visible = false;
                lblStoreType.Visible = false;
                refComboStoreType.Visible = false;
                DropDownComboStoreType.Visible = false;

                cbRetailUnit.Visible = false;
                this.unitPurchaseVisible = "block";
                // Overrides whatever depOrIndex came in the query string.
                this.depOrIndex = "1";
                this.refType = "";
            }
            else if (type == "ModelsDTO")
            {
                // A second query for FinancesCenterDTO. BSC_008 equal to "1" shows all three
                // units; a failed read leaves iaOpen empty, which counts as not "1".
                AA1009Params reqParams2 = new AA1009Params();
                reqParams2.type = "FinancesCenterDTO";
                reqParams2.top = 200;
                AA1009Returns ret2 = MasterFacade.QueryInfo<AA1009Returns>(reqParams2);
                string iaOpen = "";
                try
                {
                    iaOpen = ret2.BSC_008;
                }
                catch
                {
                    //do nothing
                }
                cbStore.Visible = false;
                lblStoreType.Visible = false;
                refComboStoreType.Visible = false;
                DropDownComboStoreType.Visible = false;
                this.unitSaleVisible = iaOpen == "1" ? "block" : "none";
                this.unitPurchaseVisible = iaOpen == "1" ? "block" : "none";
                this.unitRetailVisible = iaOpen == "1" ? "block" : "none";
                // When BSC_008 is not "1", the property controls are hidden and chkAllUnit ticks
                // the first enabled unit box.
                if (iaOpen != "1")
                {
                    cbProperty.Visible = false;
                    this.Label1.Visible = false;
                    this.MultiRefProperty.Visible = false;
                    chkAllUnit();
                }

                // Models requests never show the type range.
                cbType1.Visible = false;
                refType1.Visible = false;
                refType2.Visible = false;


                this.refType = "";
            }
            else if (type == "InventoryDTO")
            {
                // Same logic as the ModelsDTO branch, including the second query and the fallback
                // to an empty iaOpen.
                AA1009Params reqParams2 = new AA1009Params();
                reqParams2.type = "FinancesCenterDTO";
                reqParams2.top = 200;
                AA1009Returns ret2 = MasterFacade.QueryInfo<AA1009Returns>(reqParams2);
                string iaOpen = "";
                try
                {
                    iaOpen = ret2.BSC_008;
                }
                catch
                {
                    //do nothing
                }
                cbStore.Visible = false;
                lblStoreType.Visible = false;
                refComboStoreType.Visible = false;
                DropDownComboStoreType.Visible = false;
                
                this.unitSaleVisible = iaOpen == "1" ? "block" : "none";
                this.unitPurchaseVisible = iaOpen == "1" ? "block" : "none";
                this.unitRetailVisible = iaOpen == "1" ? "block" : "none";
                if (iaOpen != "1")
                {
                    cbProperty.Visible = false;
                    this.Label1.Visible = false;
                    this.MultiRefProperty.Visible = false;
                    chkAllUnit();
                }
                cbType1.Visible = false;
                refType1.Visible = false;
                refType2.Visible = false;
                

                this.refType = "";
            }
            else if (type == "FinancialIndexMakeDTO")
            {
                cbStore.Visible = false;
                lblStoreType.Visible = false;
                refComboStoreType.Visible = false;
                DropDownComboStoreType.Visible = false;
                this.unitSaleVisible = "block";
                this.unitPurchaseVisible = "block";
                this.unitRetailVisible = "none";

                // The property controls stay hidden in both cases of depOrIndex.
                cbProperty.Visible = false;
                this.Label1.Visible = false;
                this.MultiRefProperty.Visible = false;

                // With depOrIndex "2" the store controls come back. The later store-hiding step
                // does not list this type, so they stay visible.
                if(depOrIndex=="2")
                {
                    this.Label1.Visible = false;
                    this.MultiRefProperty.Visible = false;
                    cbProperty.Visible = false;

                    cbStore.Visible = true;
                    lblStoreType.Visible = true;
                    refComboStoreType.Visible = true;
                    DropDownComboStoreType.Visible = true;
                }


                this.refType = "";
            }


            

            // The forecast grouping overrides the branch above: showUnit sets all three units to
            // "block". For example, a ModelsDTO request whose BSC_008 is not "1" ends with every
            // unit shown, while its property controls stay hidden.
            if (this.typeGroup == "ForcastAmountByType")
            {
                cbType1.Visible = false;
                refType1.Visible = false;
                refType2.Visible = false;
                this.refType = "";
                showUnit();
            }
            else
            {
                // 不选择销售/采购价目表时，只能选择经营组织或者指定条件
                if (type == "IncomingDTO" || type == "PurchaseOrderDTO" || type == "PurchaseContractDTO" || type == "AllocationOutDTO" || type == "AllocationInDTO" || type =="LaborCostPriceContractDTO"
                    || type == "SaleOrderDTO" || type == "SalePriceContractDTO" || type == "SaleIssueDTO" || type == "IncomingBillDTO" || type == "AllocationInBillDTO" || type == "RetailOrderDTO" || type == "RetailContractDTO" || type == "PurchaseDispatchBillDTO" || type == "PurchaseContractAmendmentDTO")
                {
                    // This clears refType for every listed type, including those given
                    // RefPurchasePriceItemDTO, RefSalePriceItemDTO or RefRetailPriceItemDTO above.
                    // listData therefore receives "" for them.
                    this.refType = "";
                }
            }

            // Repeats the store hiding for these three types after all the branches above.
            if (type == "IncomingBillDTO" || type == "ModelsDTO" || type == "InventoryDTO")
            {
                cbStore.Visible = false;
                lblStoreType.Visible = false;
                refComboStoreType.Visible = false;
                DropDownComboStoreType.Visible = false;
            }

            if (!Page.IsPostBack)
            {
                // On the first request, the type range checkbox is hidden for standard cost, the
                // forecast grouping and FinancialIndexMakeDTO.
                if (this.typeGroup == "StandardCost" || this.typeGroup == "ForcastAmountByType" || type == "FinancialIndexMakeDTO")
                    cbType1.Visible = false;
                // Both boxes get the same source because they form a from/to range.
                this.refType1.RefDataSource = listData(this.refType);
                this.refType2.RefDataSource = listData(this.refType);
            }
            else
            {
                // On postback the sources are rebound before base.OnLoad, so the posted values can
                // be normalized below.
                field = refType1.DbField.Replace(".PK", ".Name");
                this.refType1.RefDataSource = listData(this.refType);
                this.refType2.RefDataSource = listData(this.refType);
                // An empty lower bound clears the upper bound. A whitespace-only lower bound
                // clears a non-blank upper bound. Otherwise the upper bound is raised to at least
                // the lower bound.
                if (AA.Util.TypeParser.ObjectToString(this.refType1.Value) == "")
                    this.refType2.Value = null;
                else
                {
                    string value = this.refType2.Value;
                    if (value != null && value.Trim() != "")
                    {
                        if (this.refType1.Value.Trim() == "")
                            this.refType2.Value = null;
                        else
                        {
                            // CompareTo is a culture-sensitive text comparison, not a numeric one.
                            // With "02" as the lower bound, "05" is kept and "01" becomes "02".
                            // With "9" as the lower bound, "10" sorts first, so the upper bound
                            // becomes "9".
                            if (value.CompareTo(this.refType1.Value) > 0)
                            {
                                this.refType2.Value = value;
                            }
                            else
                                this.refType2.Value = this.refType1.Value;
                        }
                    }
                }
            }

            
            // The base load runs only after visibility and data sources are set, and storeAuth is
            // read after it.
            base.OnLoad(e);
            this.trans = this.storeAuth.Value;
            // Both cases use a custom drop-down. Only the panel differs: "ddTrans" when storeAuth
            // has a value, otherwise the ddg grid.
            if (trans != "" && trans != null)
            {
                this.refComboStoreType.DropDownStyle = EnumDropDownStyle.CustomDropDown;
                this.refComboStoreType.DropDownPanelID = "ddTrans";
            }
            else
            {
                this.refComboStoreType.DropDownStyle = EnumDropDownStyle.CustomDropDown;
                this.refComboStoreType.DropDownPanelID = "ddg";
            }
        }

        /// <summary>
        /// Ticks the first enabled box in the order all, sale, purchase, then stops. Disabled boxes
        /// are skipped, and if all three are disabled nothing is ticked.
        /// </summary>
        protected void chkAllUnit()
        {
            CheckBox[] allUnit = { cbAllUnit, cbSaleUnit, cbPurchaseUnit };
            foreach (CheckBox item in allUnit)
            {
                if (item.Enabled == false)
                    continue;
                item.Checked = true;
                item.Enabled = true;
                break;
            }
        }

        /// <summary>
        /// Shows all three unit sections, whatever the per-type branch chose.
        /// </summary>
        protected void showUnit()
        {
            { 
                this.unitPurchaseVisible = "block";
                this.unitSaleVisible = "block";
                this.unitRetailVisible = "block";
            }

        }
            
            
    }
}
