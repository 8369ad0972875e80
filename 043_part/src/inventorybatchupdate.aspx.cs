/*
 * Applies one chosen change to many inventory records at once from a single page. Page_Load turns
 * off caching, registers the page for Ajax calls, loads the "InventoryBatchUpdate" voucher layout
 * and narrows its reference combo boxes. The execute button's handler rebuilds the update-item
 * maps, then CheckParaCompleted turns the selected item and its input control into the shared
 * fields UpdateItemName and TargetValue, which every later check and the final update read. It
 * then builds the record filter, reassigns inventory class record by record or passes the batch to
 * the validation service, and reports the result through a client alert script.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using Ufida.T.AA.Interface;
using Ufida.T.AA.DTO;
using Ufida.T.SM.VoucherSetting.Interface;
using Ufida.T.SM.VoucherSetting.DTO;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.BAP.Web.ExceptionHandler;
using Ufida.T.AA;
using Ufida.T.BAP.Web;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.VoucherDesign.Interface;
using AjaxPro;
using Ufida.T.EAP.QueryExt.DTO;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.BAP.Web.Util;
using Ufida.T.BAP.Web.Manager;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.BAP.Base;
// using Ufida.T.EAP.DTO.Interface; nothing here uses it, and in the one-assembly build that namespace would hide the class Ufida.T.EAP.Domains.DTO
using Ufida.T.EAP.WebControls;
using Ufida.T.EAP.WebController;
using Ufida.T.EAP.Voucher.WebComponent;
using Ufida.T.EAP.MessageCenter.Interface;


/// <summary>
/// Client script reaches this page's Ajax methods under this namespace. The page implements
/// IRequiresSessionState so session state is loaded for the request, and the click handler relies
/// on it.
/// </summary>
[AjaxPro.AjaxNamespaceAttribute("InventoryBatchUpdateAjax")]
public class BaseInfo_InventoryBatchUpdate : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    /// <summary>
    /// Holds every input control the checks read by ID, such as "UpdateItem", "Formula",
    /// "UpdateValueDecimal", "UserDefineUpdateText" and the per-field combos. The selected
    /// "UpdateItem" value decides which of the other controls matters.
    /// </summary>
    protected WebVoucher WebVoucher1;
    protected System.Web.UI.WebControls.Label lblTipTitle;
    /// <summary>
    /// Despite its name, clicking this button runs the batch update. Page_Load wires its Click
    /// event to SimpleSearchButton_Click and sets its caption from the "AA_ExecuteBatchUpdate"
    /// resource.
    /// </summary>
    protected System.Web.UI.WebControls.Button SimpleSearchButton;
    protected System.Web.UI.WebControls.Button CancelButton;
    protected System.Web.UI.WebControls.Image Image2;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)Context.Profile;
        }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }



    #region 私有字段

    private VoucherHelper vh;

    private SearchControlManager scm;

    /// <summary>
    /// Receives the user-defined item's MaxLength when an input without a decimal point is too
    /// long. Inside the click handler, a local bool with the same name hides this field.
    /// </summary>
    private int maxLength;

    /// <summary>
    /// Set to true in CheckParaCompleted when the text for a user-defined Enum item matches no
    /// selectable enum item name. The click handler then shows the wrong-enum message instead of
    /// the generic empty-input text. A new page object is built for each request, so the flag
    /// starts false each time.
    /// </summary>
    private bool hasEnumError;

    /// <summary>
    /// Each checker sets this to a per-item number. In this class it is compared only in
    /// CheckParaCompleted, where 8, 9 and 10 mark the three quantity items that accept an empty
    /// value with formula "699".
    /// </summary>
    private int UpdateItemNum;

    /// <summary>
    /// 权限管理
    /// </summary>
    private PrivilegeManager privilegeManager = new PrivilegeManager();

    /// <summary>
    /// Both services come from ServiceFactory through an `as` cast, so they are null if the factory
    /// returns an object of another type.
    /// </summary>
    private IEnumService myEnumService = ServiceFactory.getService() as IEnumService;

    private IInventoryService inventoryService = ServiceFactory.getService() as IInventoryService;

    /// <summary>
    /// Maps each code in the "InventoryUpdatesItems" enum to its ID. The click handler fills it
    /// before any check. The checks index it by code, and an indexer lookup for a code that is not
    /// in the enum throws KeyNotFoundException.
    /// </summary>
    Dictionary<string, string> enumitemCodeIDs = new Dictionary<string, string>();

    /// <summary>
    /// Reverse of enumitemCodeIDs, from enum ID to code. The user-defined item checks use it to
    /// turn the posted "UpdateItem" ID into a field name. An empty or unknown ID never reaches the
    /// indexer only because each caller first tests for an empty value.
    /// </summary>
    Dictionary<string, string> enumitemIDCodes = new Dictionary<string, string>();

    /// <summary>
    /// UpdateItemName holds the field or fields to change, comma-separated for the multi-field
    /// items. TargetValue holds the values in the same order. For example, the attribute group sets
    /// nine names and nine values, and updateValidate.Validate and Update receive both strings as
    /// they are.
    /// </summary>
    private string UpdateItemName = string.Empty;
    private string TargetValue = string.Empty;
    private string EnumItemId = string.Empty;
    private string IsUsedId = string.Empty;
    private string MustInputId= string.Empty;
    private string InventoryFreeItemClassId= string.Empty;
    private string FreeItemName = string.Empty;
    private string MustInputName = string.Empty;
    private string ControlRangeName = string.Empty;
    private string InventoryFreeItemClass = string.Empty;
    /// <summary>
    /// Receives the posted value of a "ref" control, for example the selected inventory class ID.
    /// The class-reassignment loop compares each record's class with it and loads the target class
    /// through it.
    /// </summary>
    private string RefId = string.Empty;
    /// <summary>
    /// Null only when formula "699" is chosen with an empty input. GetFormulaValue then produces
    /// "=null".
    /// </summary>
    private decimal? decimalValue = 0m;
    /// <summary>
    /// Selects the operator prefix that GetFormulaValue adds to the numeric input. It is read from
    /// the "Formula" control in CheckCompletedForFormula.
    /// </summary>
    private string formulaId = string.Empty;
    private string text = string.Empty;
    /// <summary>
    /// Raw values of the nine attribute combos, read by CheckCompletedForAtt. An empty string means
    /// the user left the empty row selected.
    /// </summary>
    private string AttSelf = string.Empty;
    private string AttReq = string.Empty;
    private string AttPur = string.Empty;
    private string AttMat = string.Empty;
    private string AttSale = string.Empty;
    private string AttPhantom = string.Empty;
    private string AttLabor = string.Empty;
    private string AttSuite = string.Empty;
    private string AttEshop = string.Empty;
    #endregion

    /// <summary>
    /// Runs on every request, including postbacks. It must finish wiring the button before ASP.NET
    /// raises the postback Click event.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        //以下实现不缓存
        Response.Buffer = true;
        // Dates the response one day in the past and marks it no-cache and no-store, so the
        // browser does not show a stale page after an update.
        Response.ExpiresAbsolute = DateTime.Now.AddDays(-1);
        Response.Cache.SetExpires(DateTime.Now.AddDays(-1));
        Response.Expires = 0;
        Response.CacheControl = "no-cache";
        Response.Cache.SetNoStore();
        // Registers the page type so client script can call GetUserDefineItemDataType.
        AjaxPro.Utility.RegisterTypeForAjax(this.GetType());

        // Sets the client-side handler names on WebVoucher1 before the layout is loaded.
        InitPage();
        
        vh = new VoucherHelper(WebVoucher1, typeof(PartnerUpdatesParamsDTO));
        //调用Refresh方法，由于需要对警告弹出框的宽度进行设置，所以需要在import之前设置
        VoucherHelper.Refresh(); 
        vh.LoadVoucher("InventoryBatchUpdate");
        // The handler is attached on every request, not only on the first, because the Click event
        // is raised on the postback after Page_Load.
        SimpleSearchButton.Click += new EventHandler(SimpleSearchButton_Click);
        SimpleSearchButton.Text = this.GetGlobalResourceObject("AA", "AA_ExecuteBatchUpdate").ToString();
        CancelButton.Text = this.GetGlobalResourceObject("AA", "AA_ReplacePartner_Cancel").ToString();
        // Gives the voucher the client ID of the inventory code field of the search control as its
        // default focus.
        WebVoucher1.Voucher.SetFieldValue("DefaultFocus", "SimpleSearchControl1_B_InventoryDTO_Code");

        // Runs after LoadVoucher because it looks up controls and label controls inside the loaded
        // layout.
        setComboBox();
    }

    /// <summary>
    /// For each reference combo present in the layout, narrows its drop-down rows, usually to
    /// records with Disabled = 0 plus row authorization. It also sizes the add page and turns off
    /// adding, column setting, filter setting and the label's AllowEditColumn. Every block tests
    /// the combo for null, so a layout without that combo is skipped. The label lookup inside a
    /// block is used directly, so a layout that has the combo must also define its label control.
    /// </summary>
    protected void setComboBox()
    {
        //存货分类ref
        RefComboBox invClassRef = vh.WebVoucher.FindControl("InventoryClass") as RefComboBox;
        if (invClassRef != null)
        {
            // isEndNode = 1 limits the choices to leaf inventory classes.
            invClassRef.DropDownWhere = "InventoryClassDTO.Disabled = 0 and InventoryClassDTO.isEndNode = 1";
            invClassRef.RefAddPageWidth = "410px";
            invClassRef.RefAddPageHeight = "360px";
            invClassRef.AllowAdd = false;
            LabelControlInfo lbInvClass = vh.Voucher.FindLabelControl("InventoryClass");
            lbInvClass.SetFieldValue("AllowEditColumn", false);
            invClassRef.AllowColumnSet = false;
            invClassRef.AllowFilterSet = false;
        }

        //厨打区域
        RefComboBox productInfoRef = WebVoucher1.FindControl("ProductInfo") as RefComboBox;
        if (productInfoRef != null)
        {
            productInfoRef.ShowEmptyRow = true;
            LabelControlInfo lbproductInfo = vh.Voucher.FindLabelControl("ProductInfo");
            lbproductInfo.SetFieldValue("AllowEditColumn", false);
            productInfoRef.AllowColumnSet = false;
            productInfoRef.AllowFilterSet = false;
        }

        //检验方案Ref
        RefComboBox inspectPlanRef = WebVoucher1.FindControl("InspectPlan") as RefComboBox;
        if (inspectPlanRef != null)
        {
            inspectPlanRef.DropDownWhere = "InspectPlanDTO.Disabled = 0 ";
            inspectPlanRef.RefAddPageWidth = "410px";
            inspectPlanRef.RefAddPageHeight = "425px";
            inspectPlanRef.AllowAdd = false;
            LabelControlInfo lbinspectPlan = vh.Voucher.FindLabelControl("InspectPlan");
            lbinspectPlan.SetFieldValue("AllowEditColumn", false);
            inspectPlanRef.AllowColumnSet = false;
            inspectPlanRef.AllowFilterSet = false;
        }

        //厨打类型
        RefComboBox kitchenTypeRef = WebVoucher1.FindControl("KitchenType") as RefComboBox;
        if (kitchenTypeRef != null)
        {
            kitchenTypeRef.ShowEmptyRow = true;
            LabelControlInfo lbkitchenType = vh.Voucher.FindLabelControl("KitchenType");
            lbkitchenType.SetFieldValue("AllowEditColumn", false);
            kitchenTypeRef.AllowColumnSet = false;
            kitchenTypeRef.AllowFilterSet = false;
        }

        //仓库档案
        string warehouseAuthSql = privilegeManager.GetRowAuthSql("WarehouseDTO");
        RefComboBox warehouseRef = WebVoucher1.FindControl("Warehouse") as RefComboBox;

        if (warehouseRef != null)
        {
            warehouseRef.DropDownWhere = "WarehouseDTO.Disabled = 0 AND " + warehouseAuthSql;
            warehouseRef.RefAddPageWidth = "410px";
            warehouseRef.RefAddPageHeight = "425px";
            warehouseRef.AllowAdd = false;
            LabelControlInfo lbwarehouse = vh.Voucher.FindLabelControl("Warehouse");
            lbwarehouse.SetFieldValue("AllowEditColumn", false);
            warehouseRef.AllowColumnSet = false;
            warehouseRef.AllowFilterSet = false;
        }

        //缺省工艺路线
        RefComboBox defaultRoutingRef = WebVoucher1.FindControl("DefaultRouting") as RefComboBox;
        if (defaultRoutingRef != null)
        {
            defaultRoutingRef.DropDownWhere = "RoutingDTO.Disabled = 0 ";
            defaultRoutingRef.RefAddPageWidth = "410px";
            defaultRoutingRef.RefAddPageHeight = "425px";
            defaultRoutingRef.AllowAdd = false;
            LabelControlInfo lbdefaultRouting = vh.Voucher.FindLabelControl("DefaultRouting");
            lbdefaultRouting.SetFieldValue("AllowEditColumn", false);
            defaultRoutingRef.AllowColumnSet = false;
            defaultRoutingRef.AllowFilterSet = false;
        }

        //Partner
        string partnerAuthSql = privilegeManager.GetRowAuthSql("PartnerDTO");
        RefComboBox partnerRef = WebVoucher1.FindControl("Partner") as RefComboBox;
        if (partnerRef != null)
        {
            // Offers only enabled partners whose type code is '00' or '02' that the user may see.
            // RefWhere carries a PartnerClassDTO clause and a PartnerDTO clause joined by a colon,
            // and the second repeats the drop-down filter.
            partnerRef.DropDownWhere = "PartnerDTO.Disabled = 0 and (PartnerDTO.PartnerType.Code='00' or PartnerDTO.PartnerType.Code='02') and " + partnerAuthSql;
            partnerRef.RefWhere = "PartnerClassDTO.Disabled = 0:PartnerDTO.Disabled = 0 and (PartnerDTO.PartnerType.Code='00' or PartnerDTO.PartnerType.Code='02') and " + partnerAuthSql;
            partnerRef.RefDataSource = "PartnerDTO";
            partnerRef.RefContinuumSelectButtonVisible = false;
            partnerRef.AllowAdd = false;
            LabelControlInfo lbpartner = vh.Voucher.FindLabelControl("Partner");
            lbpartner.SetFieldValue("AllowEditColumn", false);
            partnerRef.AllowColumnSet = false;
            partnerRef.AllowFilterSet = false;
        }

        string barCodeAuthsql = privilegeManager.GetRowAuthSql("BarCodeSolutionDTO");
        RefComboBox barCodeSolutionRef = WebVoucher1.FindControl("BarCodeSolution") as RefComboBox;
        if (barCodeSolutionRef != null)
        {
            barCodeSolutionRef.RefContinuumSelectButtonVisible = false;
            barCodeSolutionRef.AllowAdd = false;
            LabelControlInfo lbbarCodeSolution = vh.Voucher.FindLabelControl("BarCodeSolution");
            lbbarCodeSolution.SetFieldValue("AllowEditColumn", false);
            barCodeSolutionRef.AllowColumnSet = false;
            barCodeSolutionRef.AllowFilterSet = false;
        }

        //存货货位ref
        RefComboBox invLocationRef = WebVoucher1.FindControl("InvLocation") as RefComboBox;
        if (invLocationRef != null)
        {
            invLocationRef.RefDataSource = "BaseRefInvLocationDTO";
            invLocationRef.RefContinuumSelectButtonVisible = false;
            string warehouseAutoSql = privilegeManager.GetRowAuthSql("WarehouseDTO");
            // Reuses the warehouse authorization predicate for locations by renaming every
            // "WarehouseDTO.ID" to "InvLocationDTO.IDWarehouse". A predicate such as
            // "WarehouseDTO.ID in (3,5)" becomes "InvLocationDTO.IDWarehouse in (3,5)", which
            // filters locations by their warehouse.
            string newAuthsql = warehouseAuthSql.Replace("WarehouseDTO.ID", "InvLocationDTO.IDWarehouse");

            invLocationRef.DropDownWhere = "InvLocationDTO.Disabled = 0 and " + newAuthsql;
            invLocationRef.AllowAdd = false;
            LabelControlInfo lbinvLocation = vh.Voucher.FindLabelControl("InvLocation");
            lbinvLocation.SetFieldValue("AllowEditColumn", false);
            invLocationRef.AllowColumnSet = false;
            invLocationRef.AllowFilterSet = false;
        }

        //订货方式
        RefComboBox orderPolicyRef = (WebVoucher1.FindControl("OrderPolicy") as RefComboBox);
        if (orderPolicyRef != null)
        {
            orderPolicyRef.ShowEmptyRow = true;
        }

        //税率
        RefComboBox taxRateRef = (WebVoucher1.FindControl("TaxRate") as RefComboBox);
        if (taxRateRef != null)
        {
            taxRateRef.ShowEmptyRow = true;
        }

        //销售属性
        RefComboBox isSaleRef = (WebVoucher1.FindControl("IsSale") as RefComboBox);
        if (isSaleRef != null)
        {
            isSaleRef.ShowEmptyRow = true;
        }

        //自制属性
        RefComboBox isMadeSelfRef = (WebVoucher1.FindControl("IsMadeSelf") as RefComboBox);
        if (isMadeSelfRef != null)
        {
            isMadeSelfRef.ShowEmptyRow = true;
        }

        //委外属性
        RefComboBox isMadeRequestRef = (WebVoucher1.FindControl("IsMadeRequest") as RefComboBox);
        if (isMadeRequestRef != null)
        {
            isMadeRequestRef.ShowEmptyRow = true;
        }

        //采购属性
        RefComboBox isPurchaseRef = (WebVoucher1.FindControl("IsPurchase") as RefComboBox);
        if (isPurchaseRef != null)
        {
            isPurchaseRef.ShowEmptyRow = true;
        }

        //材料属性
        RefComboBox isMaterialRef = (WebVoucher1.FindControl("IsMaterial") as RefComboBox);
        if (isMaterialRef != null)
        {
            isMaterialRef.ShowEmptyRow = true;
        }

        //虚拟项目
        RefComboBox isPhantomRef = (WebVoucher1.FindControl("IsPhantom") as RefComboBox);
        if (isPhantomRef != null)
        {
            isPhantomRef.ShowEmptyRow = true;
        }

        //配置属性
        RefComboBox isSuiteRef = (WebVoucher1.FindControl("IsSuite") as RefComboBox);
        if (isSuiteRef != null)
        {
            isSuiteRef.ShowEmptyRow = true;
        }

        //EShop属性
        RefComboBox isEshopRef = (WebVoucher1.FindControl("IsEshop") as RefComboBox);
        if (isEshopRef != null)
        {
            isEshopRef.ShowEmptyRow = true;
        }

        //新品上市
        RefComboBox isNewRef = (WebVoucher1.FindControl("IsNew") as RefComboBox);
        if (isNewRef != null)
        {
            isNewRef.ShowEmptyRow = true;
        }

        //特价方案
        RefComboBox WithOutBargainRef = (WebVoucher1.FindControl("WithOutBargain") as RefComboBox);
        if (WithOutBargainRef != null)
        {
            WithOutBargainRef.ShowEmptyRow = true;
        }

        //人工费
        RefComboBox IsLaborCostRef = (WebVoucher1.FindControl("isLaborCost") as RefComboBox);
        if (IsLaborCostRef != null)
        {
            IsLaborCostRef.ShowEmptyRow = true;
        }

        //加工次数
        RefComboBox batchRunNumberRef = (WebVoucher1.FindControl("batchRunNumber") as RefComboBox);
        if (batchRunNumberRef != null)
        {
            batchRunNumberRef.ShowEmptyRow = true;
        }

        //启用自由项
        RefComboBox isFreeItemUsedRef = (WebVoucher1.FindControl("IsFreeItemUsed") as RefComboBox);
        if (isFreeItemUsedRef != null)
        {
            isFreeItemUsedRef.ShowEmptyRow = true;
        }

        //自由项必输
        RefComboBox isFreeItemMustInputRef = (WebVoucher1.FindControl("IsFreeItemMustInput") as RefComboBox);
        if (isFreeItemMustInputRef != null)
        {
            isFreeItemMustInputRef.ShowEmptyRow = true;
        }

        //自由项分类
        RefComboBox inventoryFreeItemClassRef = (WebVoucher1.FindControl("InventoryFreeItemClass") as RefComboBox);
        if (inventoryFreeItemClassRef != null)
        {
            inventoryFreeItemClassRef.ShowEmptyRow = true;
            inventoryFreeItemClassRef.AllowColumnSet = false;
            inventoryFreeItemClassRef.AllowFilterSet = false;
            inventoryFreeItemClassRef.AllowAdd = false;
            LabelControlInfo lbinventoryFreeItemClass = vh.Voucher.FindLabelControl("InventoryFreeItemClass");
            lbinventoryFreeItemClass.SetFieldValue("AllowEditColumn", false);
        }

        //序列号管理策略
        RefComboBox snSolutionRef = WebVoucher1.FindControl("SnSolution") as RefComboBox;
        if (snSolutionRef != null)
        {
            snSolutionRef.RefAddPageWidth = "410px";
            snSolutionRef.RefAddPageHeight = "425px";
            snSolutionRef.AllowAdd = false;
            LabelControlInfo lbexpiredUnit = vh.Voucher.FindLabelControl("SnSolution");
            lbexpiredUnit.SetFieldValue("AllowEditColumn", false);
            snSolutionRef.AllowColumnSet = false;
            snSolutionRef.AllowFilterSet = false;
        }

        //序列号解析/生成规则
        RefComboBox serialNumberParseGenerateRuleRef = WebVoucher1.FindControl("SerialNumberParseGenerateRule") as RefComboBox;
        if (serialNumberParseGenerateRuleRef != null)
        {
            serialNumberParseGenerateRuleRef.RefAddPageWidth = "410px";
            serialNumberParseGenerateRuleRef.RefAddPageHeight = "425px";
            serialNumberParseGenerateRuleRef.AllowAdd = false;
            LabelControlInfo lbserialNumberParseGenerateRuleRef = vh.Voucher.FindLabelControl("SerialNumberParseGenerateRule");
            lbserialNumberParseGenerateRuleRef.SetFieldValue("AllowEditColumn", false);
            serialNumberParseGenerateRuleRef.AllowColumnSet = false;
            serialNumberParseGenerateRuleRef.AllowFilterSet = false;
        }
    }

    /// <summary>
    /// 检查计算是否有误（除数为0）
    /// </summary>
    /// <returns></returns>
    protected bool CheckCalcError()
    {
        bool flag = false;
        if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString().Equals("714") || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString().Equals("715") || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString().Equals("716") ||
            WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString().Equals("722") || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString().Equals("723") || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString().Equals("724")
            || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString().Equals("2159") || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString().Equals("2160") || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString().Equals(enumitemCodeIDs["InvSCost"])
            || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString().Equals(enumitemCodeIDs["WorkingHours"]) || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString().Equals(enumitemCodeIDs["PackageExpireDate"]) 
            || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString().Equals(enumitemCodeIDs["ManufactureLeadTime"]) || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString().Equals(enumitemCodeIDs["PurchaseLeadTime"]) || IsUserDefine(WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString(), enumitemCodeIDs, true))
        {
            //除以0时不允许计算
            if (WebVoucher1.getLabelControlByID("Formula").Value.ToString() == "43")
            {
                decimalValue = decimal.Parse(WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString());
                if (decimalValue == 0 && decimalValue != null)
                {
                    return flag;
                }
            }
        }

        return true;
    }
    

    /// <summary>
    /// Checks run in a fixed order, and the first failure shows its alert, clears the "UpdateItem"
    /// combo and returns. The order is completeness, must-record, read-only, length, reference or
    /// date, division by zero, then the free-item rule. CheckParaCompleted must run first because
    /// it fills the shared fields that the later checks and the update read.
    /// </summary>
    private void SimpleSearchButton_Click(object sender, EventArgs e)
    {
        try
        {
            // All messages are read from the "AA" global resources at the start. A missing key
            // gives null, and ToString on it throws into the outer catch.
            string EmptyText = this.GetGlobalResourceObject("AA", "InventoryBatchUpdateError01").ToString(); //结果没有输入校验;
            string Updated = this.GetGlobalResourceObject("AA", "InventoryBatchUpdateError02").ToString(); //清除指定键值，是否仍执行批改操作;
            string PartnerUpdate = this.GetGlobalResourceObject("AA", "PartnerBatchUpdateError03").ToString(); //修改数据条数较大，是否继续;
            string PartnerUpdatepercent = this.GetGlobalResourceObject("AA", "PartnerBatchUpdateError04").ToString(); //修改数据条数较大，是否继续执行，修改将在执行完自动检查，并告知条目完整性
            string msg = this.GetGlobalResourceObject("AA", "BatchUpdateAllowNoneError").ToString();
            string beyondLengthError = this.GetGlobalResourceObject("AA", "BatchUpdateBeyondLengthError").ToString();
            string wrongEnumError = this.GetGlobalResourceObject("AA", "BatchUpdateWrongEnumError").ToString();
            string readOnlyError = this.GetGlobalResourceObject("AA", "BatchUpdateReadOnlyError").ToString();
            RefComboBox UpdateItemRef = WebVoucher1.FindControl("UpdateItem") as RefComboBox;

            // The maps are rebuilt on each click because a new page object serves each request and
            // the checks index them. Dictionary.Add throws if the enum has two items with the same
            // code or the same ID.
            enumitemCodeIDs = new Dictionary<string, string>();
            enumitemIDCodes = new Dictionary<string, string>();
            EnumItem[] enumitems = myEnumService.getEnumValuesByName("InventoryUpdatesItems");
            foreach (EnumItem enumitem in enumitems)
            {
                enumitemCodeIDs.Add(enumitem.Code, enumitem.Id);
                enumitemIDCodes.Add(enumitem.Id, enumitem.Code);
            }

            // On failure, hasEnumError, which CheckParaCompleted sets, chooses between the
            // wrong-enum text and the generic empty-input text.
            if (!CheckParaCompleted())
            {

                if(hasEnumError){
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + wrongEnumError + "');", true);
                }else{
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + EmptyText + "');", true);
                }           

                if (UpdateItemRef != null)
                {
                    UpdateItemRef.Value = string.Empty;
                }

                return;
            }

            //必输校验:
            bool userDefineItemsRecorded = CheckMustRecordForUserDefineItem();
            bool voucherControlsRecorded = CheckMustRecordForVoucherControls();

            if (!userDefineItemsRecorded || !voucherControlsRecorded)
            {

                Page.ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + msg + "',DisableGIF());", true);

                if (UpdateItemRef != null)
                {
                    UpdateItemRef.Value = string.Empty;
                }

                return;
            }

            //allowedit
            bool allowEdit = CheckAllowEditForUserDefineItem();

            if (!allowEdit)
            {

                Page.ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + readOnlyError + "',DisableGIF());", true);

                if (UpdateItemRef != null)
                {
                    UpdateItemRef.Value = string.Empty;
                }

                return;
            }

            //max length
            bool maxLength = CheckMaxLengthForUserDefineItem();
            if (!maxLength)
            {

                Page.ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + beyondLengthError + "',DisableGIF());", true);

                if (UpdateItemRef != null)
                {
                    UpdateItemRef.Value = string.Empty;
                }

                WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value = string.Empty;
                return;
            }

            //helpref value
            string refvalue = string.Empty;
            bool refSuccess = CheckRefValueForUserDefineItem(out refvalue);
            if (!refSuccess)
            {

                // The message can contain the user-defined item's tip or title. It is HTML-encoded
                // and then JavaScript-string-encoded so it stays inside the single-quoted literal
                // of the alert script.
                Page.ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(refvalue)) + "',DisableGIF());", true);

                if (UpdateItemRef != null)
                {
                    UpdateItemRef.Value = string.Empty;
                }

                WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value = string.Empty;
                return;
            }

            //计算错误:
            if (!CheckCalcError())
            {
                Page.ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + PartnerUpdate + "',DisableGIF());", true);
                if (UpdateItemRef != null)
                {
                    UpdateItemRef.Value = string.Empty;
                }
                return;
            }

            RefComboBox ClearItemRef = WebVoucher1.FindControl("UpdateItem") as RefComboBox;

            // For free items, TargetValue begins with the used flag and then the must-input flag.
            // Example: IsFreeItemUsed "141", IsFreeItemMustInput "40" and no class give
            // "0,1,0,null". Its first two parts are "0" and "1", a free item that must be entered
            // but is not used, so the update is refused with the "AA11119" message.
            if (UpdateItemName.ToLower().Contains("userfreeitem"))
            {
                string[] freeItemAtt = TargetValue.Split(',');
                if (freeItemAtt[0] == "0" && freeItemAtt[1] == "1")
                {
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + this.GetGlobalResourceObject("AA", "AA11119").ToString() + "',DisableGIF());", true);

                    if (ClearItemRef != null)
                    {
                        ClearItemRef.Value = string.Empty;
                    }

                    return;
                }
            }

            //根据勾选条件显示不同提示信息：
            string PartnerTopResult = this.GetGlobalResourceObject("AA", "BatchUpdateOK").ToString();

            #region 执行修改操作仅对未使用数据生效，并做特殊处理的代码分析：

            /*
             *  1. 根据存货分类如何修改；
             *  2. 更新条件
             * 
             */

            UserInfo userInfo = TPContext.Current.User as UserInfo;
            string searchSql = string.Empty;

            RadioButton allOfSelected = WebVoucher1.FindControl("rbtnUpdateSelected") as RadioButton;

            // For "update selected", the session entry holds IDs joined by '|'. Each ID has its
            // single quotes doubled and is wrapped in quotes, so "12|15" becomes " InventoryDTO.ID
            // IN('12','15') ". An empty or missing entry stops with the not-selected message
            // before the split.
            if (allOfSelected.Checked)
            {
                if (TPContext.Current.Session["SelectedList_AA1022" + userInfo.UserID] == null || string.IsNullOrEmpty(TPContext.Current.Session["SelectedList_AA1022" + userInfo.UserID].ToString()))
                {
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + this.GetGlobalResourceObject("AA", "AA_BatchUpdate_NotSelectData").ToString() + "',DisableGIF());", true);

                    if (ClearItemRef != null)
                    {
                        ClearItemRef.Value = string.Empty;
                    }

                    return;
                }

                string selectedList = TPContext.Current.Session["SelectedList_AA1022" + userInfo.UserID].ToString();
                string[] selectedListArray = selectedList.Split('|');

                string selectedId = string.Empty;
                foreach (string selected in selectedListArray)
                {
                    selectedId += "'" + selected.Replace("'", "''") + "',";
                }
                selectedId = selectedId.TrimEnd(',');

                searchSql = " InventoryDTO.ID IN(" + selectedId + ") ";
            }
            else
            {
                // Otherwise the filter stored under the "_All" key is used. If it is absent or
                // empty, SearchControlManager builds one from the "InventoryList" search. Only
                // this branch prefixes the inventory row-authorization predicate with AND.
                if (TPContext.Current.Session["SelectedList_AA1022" + userInfo.UserID + "_All"] != null 
                    && !string.IsNullOrEmpty(TPContext.Current.Session["SelectedList_AA1022" + userInfo.UserID + "_All"].ToString()))
                {
                    searchSql = TPContext.Current.Session["SelectedList_AA1022" + userInfo.UserID + "_All"].ToString();
                }
                else
                {
                    searchSql = SearchControlManager.GetSeachSql("InventoryList", SearchStyle.All);
                }

                string rowAuth = privilegeManager.GetRowAuthSql("InventoryDTO");
                searchSql = rowAuth + " and " + searchSql;
            }

            #region 特殊校验

            // correct stays true unless the inventory-class branch runs its record-by-record loop,
            // and then the generic Validate and Update path is skipped. successCount, failedCount
            // and hasHistory are used only in the summary of that loop.
            bool correct = true;
            int successCount = 0;
            int failedCount = 0;
            bool hasHistory = false;

            /***存货分类：如果存货未被使用，则需要判断是否自动生成存货编码 **/

            if (UpdateItemName.Equals("IdInventoryClass"))
            {
                //先修改已修改条件：

                searchSql = "InventoryDTO.IdInventoryClass <> '" + TargetValue.Replace("'", "''") + "' and " + searchSql;

                IPartnerService partnerService = ServiceFactory.getService() as IPartnerService;
                MarketingOrganDTO marketList = partnerService.GetMarketByCurrentLogInUser();

                IUpdateValidate updateValidate = ServiceFactory.getService() as IUpdateValidate;
                UFTable[] resultsTmp = null;
                bool IsMarketModify = false;
                try
                {
                    // The rows of the first result table are grouped by idMarketingOrgan. If any
                    // group key differs from the user's organization ID, the filter is narrowed to
                    // that organization. For example, rows from organizations 1, 1 and 2 with user
                    // organization 1 add " InventoryDTO.idmarketingorgan=1 and ". Here the table
                    // serves only to narrow the filter.
                    resultsTmp = updateValidate.Validate(new InventoryDTO(), UpdateItemName, TargetValue, searchSql, "AA_InventoryEntity");
                    //取出结果集里市场组织，进行过滤,DataRow[0]，首行
                    var groupSql = from dr in resultsTmp[0].DataTable.Rows.Cast<DataRow>()
                                   group dr by dr["idMarketingOrgan"].ToString() into groupQuery
                                   select groupQuery;
                    foreach (var item in groupSql)
                    {
                        if (marketList.ID.ToString() != item.Key)
                        {
                            IsMarketModify = true;
                            break;
                        }
                    }
                    if (IsMarketModify)
                    {
                        searchSql = string.Format(" InventoryDTO.idmarketingorgan={0}", marketList.ID.ToString()) + " and " + searchSql;
                    }

                }
                catch (BusinessException ex)
                {
                    PartnerTopResult = string.Format(this.GetGlobalResourceObject("AA", "AA_InventoryAttribute_TooMuch").ToString(), ex.ErrorCode.ToString());
                    //单引号处理
                    PartnerTopResult = PartnerTopResult.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\"", "\\\"");

                    Page.ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + PartnerTopResult + "',WindowsClose);", true);
                    return;
                }

                //之后，单条修改信息：   考虑到事务中无法添加日志信息，用循环修改存货编码替代sql语句修改。
                IVoucherTypeService voucherTypeService = ServiceFactory.getService() as IVoucherTypeService;

                // Codes are rebuilt record by record only when the "AA1022" code rule is set to
                // auto-create and one of its three prefix segments is "AA02". Because && binds
                // tighter than ||, each null test is paired with its own equality. If no segment
                // matches, correct stays true and the generic path changes the class instead.
                VoucherTypeDTO voucherTypeDTO = voucherTypeService.GetCodeRule("AA1022");
                if (voucherTypeDTO.IsAutoCreate)
                {
                    if (voucherTypeDTO.Prefixion1 != null
                            && voucherTypeDTO.Prefixion1 == "AA02"
                                || voucherTypeDTO.Prefixion2 != null
                                    && voucherTypeDTO.Prefixion2 == "AA02"
                                        || voucherTypeDTO.Prefixion3 != null
                                            && voucherTypeDTO.Prefixion3 == "AA02")
                    {

                        // Each record is updated through inventoryService.Update, and the target
                        // class is loaded once from RefId for all of them.
                        IList voucherList = inventoryService.FindListWithUnAuditInventory(searchSql);

                        IInventoryClassService inventoryClassService = ServiceFactory.getService() as IInventoryClassService;
                        InventoryClassDTO invClassDTO = inventoryClassService.FindById(RefId);

                        foreach (InventoryDTO inventoryDTO in voucherList)
                        {
                            if (inventoryDTO.IdinventoryClass.ToString() != RefId)
                            {
                                string result = "0";
                                //首单逻辑
                                if (inventoryDTO.GetDynamicFieldValue("HasEverChanged") != null
                                         && inventoryDTO.GetDynamicFieldValue("HasEverChanged").ToString() == "1")
                                {
                                    result = "1";
                                }
                                if (result == "0")
                                {


                                    string oldInventoryClassCode = string.Empty;

                                    if (inventoryDTO.InventoryClass != null)
                                    {
                                        oldInventoryClassCode = inventoryDTO.InventoryClass.Code;
                                    }

                                    string[] messageArray = new string[2];
                                    // A new code is requested only for records that IsUsed reports
                                    // as unused. Used records keep their code but still move to
                                    // the new class below.
                                    if (!inventoryService.IsUsed(inventoryDTO))
                                    {
                                        messageArray = GetVoucherNewCodeOnModifyingDateOrBizCode(invClassDTO.Code, oldInventoryClassCode, inventoryDTO.Code);
                                        // The helper returns [new code, null] on success and
                                        // ["OutOfMaxLength", message] when the code rule has no
                                        // free numbers. Any other BusinessException gives
                                        // [null, message], and that row is counted as failed.
                                        if (messageArray != null)
                                        {
                                            if (messageArray[0] == "OutOfMaxLength")
                                            {
                                                // Names and messages are HTML-encoded because the
                                                // summary is shown as HTML with <br/> between lines.
                                                // The break stops the loop, so the remaining records
                                                // are neither updated nor counted.
                                                PartnerTopResult += "[" + HttpUtility.HtmlEncode(inventoryDTO.Name) + "]" + HttpUtility.HtmlEncode(messageArray[1]) + "<br/>";
                                                hasHistory = true;
                                                failedCount++;
                                                break;  //当编码过程因为编码规则满而中断时，不进行后面的更新
                                            }
                                            else if (messageArray[0] == null)
                                            {
                                                PartnerTopResult += "[" + HttpUtility.HtmlEncode(inventoryDTO.Name) + "]" + HttpUtility.HtmlEncode(messageArray[1]) + "<br/>";
                                                hasHistory = true;
                                                failedCount++;
                                                continue;
                                            }
                                            else
                                            {
                                                inventoryDTO.Code = messageArray[0];
                                            }
                                        }
                                    }
                                }
                                // The class is assigned for every record that reaches this point:
                                // unused records with a new code, used records, and records that
                                // have changed before.
                                inventoryDTO.IdinventoryClass = RefId;
                                inventoryDTO.InventoryClass = invClassDTO;

                                try
                                {
                                    // Each record is saved by its own call. A BusinessException
                                    // counts only that record as failed. Any other exception
                                    // leaves the loop and reaches the outer catch, which shows
                                    // only that error.
                                    inventoryService.Update(inventoryDTO);
                                    successCount++;
                                }
                                catch (BusinessException ee)
                                {
                                    string exceptionMessage = ExceptionHandlerEngine.GetMessage(ee);

                                    PartnerTopResult += "[" + HttpUtility.HtmlEncode(inventoryDTO.Name) + "]" + HttpUtility.HtmlEncode(exceptionMessage) + "<br/>";
                                    hasHistory = true;
                                    failedCount++;
                                }
                            }
                        }
                        //更新数据权限
                        IHoldRowAuthService holdRowAuthService = ServiceFactory.getService() as IHoldRowAuthService;
                        // Authorization and sync upkeep runs once after the loop, with an empty ID
                        // list, as it does on the generic path.
                        holdRowAuthService.ArchivesChanged("InventoryDTO", UpdateItemName, new List<int>());

                        #region 消息总线机制：

                        //支持DTO批量修改后切面日志打印的补偿机制
                        ISyncDataCommonService _syncDataCommonService = ServiceFactory.getService() as ISyncDataCommonService;
                        _syncDataCommonService.NewSingleArchiveSyncTableAllSolution("InventoryDTO");

                        IEventBusService publishService = ServiceFactory.getService() as IEventBusService;
                        publishService.PublishCommittedEvent();

                        #endregion

                        correct = false;
                    }
                }
                //如果未生成存货编码
            }

            /**存货其它档案属性的修改，如计量单位，实质上使用原有逻辑，点击开始批量更新，点击后不再重新查找，解决问题思路 : */
            if (correct)
            {
                IPartnerService partnerService = ServiceFactory.getService() as IPartnerService;
                MarketingOrganDTO marketList = partnerService.GetMarketByCurrentLogInUser();

                IUpdateValidate updateValidate = ServiceFactory.getService() as IUpdateValidate;
                UFTable[] results = null;
                bool IsMarketModify = false;

                try
                {
                    // The code treats results[0] as the rows to update and results[1] as the rows
                    // refused. The second table's rows carry Name, ErrorCode and OperatingValue,
                    // and both counts feed the summary.
                    results = updateValidate.Validate(new InventoryDTO(), UpdateItemName, TargetValue, searchSql, "AA_InventoryEntity");
                    //取出结果集里市场组织，进行过滤,DataRow[0]，首行
                    var groupSql = from dr in results[0].DataTable.Rows.Cast<DataRow>()
                                   group dr by dr["idMarketingOrgan"].ToString() into groupQuery
                                   select groupQuery;
                    foreach (var item in groupSql)
                    {
                        if (marketList.ID.ToString() != item.Key)
                        {
                            IsMarketModify = true;
                            break;
                        }
                    }
                    if (IsMarketModify)
                    {
                        searchSql = string.Format(" InventoryDTO.idmarketingorgan={0}", marketList.ID.ToString()) + " and " + searchSql;
                        // After narrowing, Validate runs again so the table passed to Update holds
                        // only the user's organization's records.
                        results = updateValidate.Validate(new InventoryDTO(), UpdateItemName, TargetValue, searchSql, "AA_InventoryEntity");
                    }
                }
                catch (BusinessException ex)
                {
                    PartnerTopResult = string.Format(this.GetGlobalResourceObject("AA", "AA_InventoryAttribute_TooMuch").ToString(), ex.ErrorCode.ToString());
                    //单引号处理
                    PartnerTopResult = PartnerTopResult.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\"", "\\\"");

                    Page.ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + PartnerTopResult + "',WindowsClose);", true);
                    return;
                }

                updateValidate.Update(UpdateItemName, TargetValue, results[0], "AA_InventoryEntity");

                //更新数据权限
                IHoldRowAuthService holdRowAuthService = ServiceFactory.getService() as IHoldRowAuthService;
                holdRowAuthService.ArchivesChanged("InventoryDTO", UpdateItemName, new List<int>());

                #region 消息总线机制：

                //支持DTO批量修改后切面日志打印的补偿机制
                ISyncDataCommonService _syncDataCommonService = ServiceFactory.getService() as ISyncDataCommonService;
                _syncDataCommonService.NewSingleArchiveSyncTableAllSolution("InventoryDTO");

                IEventBusService publishService = ServiceFactory.getService() as IEventBusService;
                publishService.PublishCommittedEvent();

                #endregion

                // ErrorCode is used as a resource key for the row's message. If OperatingValue is
                // present, it is inserted into that message as {0}.
                if (results[1].Count > 0)
                {
                    PartnerTopResult = string.Format(this.GetGlobalResourceObject("AA", "AA_BatchUpdate_Result").ToString(), results[0].Count.ToString(), results[1].Count.ToString()) + "<br/>";
                    PartnerTopResult += this.GetGlobalResourceObject("AA", "AA_BatchUpdate_ErrorListTitle").ToString() + "<br/>";

                    foreach (DataRow row in results[1])
                    {
                        if (row["OperatingValue"] != null)
                        {
                            PartnerTopResult += "[" + HttpUtility.HtmlEncode(row["Name"].ToString()) + "]：" + HttpUtility.HtmlEncode(string.Format(this.GetGlobalResourceObject("AA", row["ErrorCode"].ToString()).ToString(), row["OperatingValue"].ToString())) + "<br/>";
                        }
                        else
                        {
                            PartnerTopResult += "[" + HttpUtility.HtmlEncode(row["Name"].ToString()) + "]：" + this.GetGlobalResourceObject("AA", row["ErrorCode"].ToString()) + "<br/>";
                        }
                    }
                }
                else
                {
                    // With no refused rows, the "BatchUpdateOK" text stays, unless nothing matched
                    // at all. In that case the "AA_BatchUpdate_NoData" message replaces it.
                    if (results[0].Count == 0)
                    {
                        PartnerTopResult = this.GetGlobalResourceObject("AA", "AA_BatchUpdate_NoData").ToString();
                    }
                }

                if (IsMarketModify)
                {
                    PartnerTopResult += "<br>" + this.GetGlobalResourceObject("AA", "AA_BatchUpdate_NoMarketOperate").ToString();
                }

                //单引号处理
                PartnerTopResult = HttpUtility.JavaScriptStringEncode(PartnerTopResult);

                Page.ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + PartnerTopResult + "',WindowsClose);", true);

                if (ClearItemRef != null)
                {
                    ClearItemRef.Value = string.Empty;
                }
            }
            else
            {
                // The counts are formatted into "AA_BatchUpdate_Result", and the error list built
                // in the loop follows the title. The two branches differ only in the
                // startup-script key, "ddd" or "eee".
                PartnerTopResult = string.Format(this.GetGlobalResourceObject("AA", "AA_BatchUpdate_Result").ToString(), successCount.ToString(), failedCount.ToString()) + "<br/>"
                    + this.GetGlobalResourceObject("AA", "AA_BatchUpdate_ErrorListTitle").ToString() + "<br/>"
                    + PartnerTopResult;

                if (hasHistory)
                {
                    PartnerTopResult = HttpUtility.JavaScriptStringEncode(PartnerTopResult);

                    Page.ClientScript.RegisterStartupScript(this.GetType(), "ddd", "MessageBox.Alert('d','" + PartnerTopResult + "',WindowsClose);", true);
                }
                else
                {
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + HttpUtility.JavaScriptStringEncode(PartnerTopResult) + "',WindowsClose);", true);
                }

                if (ClearItemRef != null)
                {
                    ClearItemRef.Value = string.Empty;
                }
            }

            #endregion

            #endregion
        }
        catch (Exception ex)
        {
            // Any exception not handled above ends here. Its message is shown, but the
            // "UpdateItem" combo is not cleared.
            string errorMessage = ExceptionHandlerEngine.GetMessage(ex);
            Page.ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(errorMessage)) + "');", true);
        }
    }

    /// <summary>
    /// 交换权限开关的，权限开关是boolean类型，与后台不一致，必须转换
    /// 属性值不同
    /// </summary>
    /// <param name="current"></param>
    /// <param name="para"></param>
    /// <returns></returns>
    protected bool TransAtt(bool current, string para)
    {
        // "40" forces true, "141" forces false, and any other value keeps current. For example,
        // TransAtt(false, "40") gives true. ToUpper does not change these all-digit values.
        bool flag = current;
        if (para.ToUpper() == "40") { flag = true; }
        else if (para.ToUpper() == "141") { flag = false; }
        return flag;
    }
    /// <summary>
    /// Asks the code rule service for a new code for AA1022, with the "AA02" segment replaced from
    /// oldInventoryClassCode to inventoryClassCode. currentCode is passed in as well. A full code
    /// rule ("UA_OutOfMaxLength") becomes ["OutOfMaxLength", message]; any other BusinessException
    /// returns [null, message].
    /// </summary>
    public string[] GetVoucherNewCodeOnModifyingDateOrBizCode(string inventoryClassCode, string oldInventoryClassCode, string currentCode)
    {
        string[] messageArray = new string[2];

        try
        {
            IVoucherTypeService voucherTypeService = ServiceFactory.getService() as IVoucherTypeService;
            InventoryDTO inventoryDTO = new InventoryDTO();

            // CodeCreatType tells the service which code rule to use. The two maps give the new
            // and old values for the "AA02" segment, so a code built from the old class code can
            // be rebuilt with the new one.
            inventoryDTO.SetFieldValue("CodeCreatType", "AA1022");

            Dictionary<string, string> asCodeDic = new Dictionary<string, string>();
            asCodeDic.Add("AA02", inventoryClassCode);

            Dictionary<string, string> asCodeDic2 = new Dictionary<string, string>();
            asCodeDic2.Add("AA02", oldInventoryClassCode);

            messageArray[0] = voucherTypeService.GetVoucherNewCodeOnModifyingDateOrBizCode(inventoryDTO, asCodeDic, asCodeDic2, currentCode);
            return messageArray;
        }
        catch (BusinessException exception)
        {
            // Only the error code "UA_OutOfMaxLength" is turned into the marker string. The caller
            // stops the whole loop on that marker and skips only the current record otherwise.
            if (exception.ErrorCode == "UA_OutOfMaxLength")
            {
                messageArray[0] = "OutOfMaxLength";
                messageArray[1] = this.GetGlobalResourceObject("AA", "AutoCodeIsNull").ToString();
            }
            else
            {
                messageArray[1] = ExceptionHandlerEngine.GetMessage(exception);
            }
            return messageArray;
        }
    }
    /// <summary>
    /// Turns an attribute combo value into a flag: "40" gives "1", "141" gives "0", and anything
    /// else, including the empty row, gives "". An empty slot keeps its position in the comma list,
    /// so AttSale "40" with the rest blank gives "1,,,,,,,,".
    /// </summary>
    private string TransAtt(string para)
    {
        string flag = string.Empty;
        if (para.ToUpper() == "40") { flag = "1"; }
        else if (para.ToUpper() == "141") { flag = "0"; }
        return flag;
    }
    /// <summary>
    /// 交换权限开关的，权限开关是byte类型，与后台一致，转换boolean
    /// 属性值不同
    /// </summary>
    /// <param name="current"></param>
    /// <param name="para"></param>
    /// <returns></returns>
    protected bool TransAtt2(byte current, string para)
    {
        // The byte starts the result (0 is false, anything else is true). "40" or "141" then
        // overrides it as in TransAtt.
        bool flag = current == 0 ? false : true;

        if (para.ToUpper() == "40")
        {
            flag = true;
        }
        else if (para.ToUpper() == "141")
        {
            flag = false;
        }

        return flag;
    }
    /// <summary>
    /// Same mapping as TransAtt(string): "40" gives "1", "141" gives "0", and anything else gives
    /// "".
    /// </summary>
    private string TransAtt2(string para)
    {
        string flag = string.Empty;
        if (para.ToUpper() == "40") { flag = "1"; }
        else if (para.ToUpper() == "141") { flag = "0"; }
        return flag;
    }
    /// <summary>
    /// 可以不设置
    /// </summary>
    /// <returns></returns>
    protected bool TransAtt3(byte current, string para)
    {
        // Only "141" overrides the byte, forcing false. "40" leaves the value taken from current.
        bool flag = current == 0 ? false : true;
        if (para.ToUpper() == "141")
        {
            flag = false;
        }
        return flag;
    }

    /// <summary>
    /// 根据自定义项的名称获得自定义项的数据类型
    /// </summary>
    /// <param name="ItemName"></param>
    /// <returns></returns>
    [AjaxPro.AjaxMethodAttribute]
    public object GetUserDefineItemDataType(object ItemName)
    {
        // Returns the first user-defined field on the "Inventory" voucher whose lowercased
        // FieldName equals ItemName's string. If none matches, it returns a plain object, so a
        // caller's `as UserDefineItemInfo` gets null. ItemName is not lowercased here, so the
        // argument must already be lowercase to match.
        object returnvalue = new object();
        IUserDefineService userDefineService = ServiceFactory.getService() as IUserDefineService;
        IVoucherService voucherService = ServiceFactory.getService() as IVoucherService;
        VoucherInfo voucherInfo = voucherService.getVoucherInfo("Inventory");

        IList<UserDefineItemInfo> userDefineItemList = userDefineService.GetUserDefineItems(voucherInfo, "InventoryDTO");
        foreach (UserDefineItemInfo userDefineItem in userDefineItemList)
        {
            //进行批改时通过客户端js的自定义项集合带回来的itemname 是小写的，这里需要转换为小写比较
            if (userDefineItem.FieldName.ToLower() == ItemName.ToString())
            {
                returnvalue = userDefineItem;
                break;
            }
        }
        return returnvalue;
    }

    /// <summary>
    /// 职账模型保存时会把数据库里的正负号业务逻辑给丢弃了，在显示时需要给正负号加上
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    protected string GetFormulaValue(string value)
    {
        // Adds an operator prefix chosen by formulaId: "57" gives "+", "113" gives "-", "407"
        // gives "*", and "43" gives "/". For example, formulaId "113" and value "5" give "-5". Any
        // other ID returns the value unchanged.
        string returnValue = value.ToString();
        if (formulaId.ToUpper() == "57")//+=
        {
            returnValue = "+" + value.ToString();
        }
        else if (formulaId.ToUpper() == "113")//-=
        {
            returnValue = "-" + value.ToString();
        }
        else if (formulaId.ToUpper() == "407")//*=
        {
            returnValue = "*" + value.ToString();
        }
        else if (formulaId.ToUpper() == "43")///=
        {
            returnValue = "/" + value.ToString();
        }
        else if (formulaId.ToUpper() == "699")//空 
        {
            // For "699", an empty input gives "=null" whatever value was passed in. A null
            // decimalValue formats as "", so "=" alone never results.
            if (WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value == null || WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value == string.Empty)
            {
                returnValue = "=null";
            }
            else
            {
                returnValue = "=" + value.ToString();
            }
        }

        return returnValue;
    }

    /// <summary>
    /// Records the item number and field name, then reads control CtlID. With IsCheckNull, an empty
    /// value returns false and leaves TargetValue unchanged. A "ref" value is stored in RefId, an
    /// "enum" or "checkbox" value in EnumItemId, and a "text" value in text. The type comparison
    /// ignores case, so "ref" and "REF" match.
    /// </summary>
    private bool CheckCompletedForItem(int ItemNum, string ItemName, string CtlID, string ctlType, bool IsCheckNull)
    {
        UpdateItemNum = ItemNum;
        UpdateItemName = ItemName;
        object obj = WebVoucher1.getLabelControlByID(CtlID).Value;
        
        if (IsCheckNull)
        {
            if (obj == null || obj.ToString() == string.Empty)
            {
                return false;
            }
        }

        if (ctlType.ToUpper() == "REF")
        {
            RefId = obj.ToString();
        }
        else if (ctlType.ToUpper() == "ENUM" || ctlType.ToUpper() == "CHECKBOX")
        {
            EnumItemId = obj.ToString();
        }
        else if (ctlType.ToUpper() == "TEXT")
        {
            if(obj != null)
                text = obj.ToString() ;
            else
                text = string.Empty; 
        }
        
        // A checkbox item becomes "1" only for enum ID "40" and "0" for anything else. For
        // example, "EnumDisabled" = "141" gives TargetValue "0". Other types pass the raw value,
        // or an empty string for null.
        if (ctlType.ToUpper() == "CHECKBOX")
        {
            TargetValue = EnumItemId.ToUpper() == "40" ? "1" : "0";
        }
        else
        {
            if (obj != null)
            {
                TargetValue = obj.ToString();
            }
            else
            {
                TargetValue = string.Empty;
            }
        }

        return true;
    }

    /// <summary>
    /// If ItemName is empty, the item number and name set by the caller stay. CheckParaCompleted
    /// uses that to set them before calling. With IsCheckNull, an empty input fails. Without it, an
    /// empty input is allowed only with formula "699". For example, formula "57" and input "3.5"
    /// give TargetValue "+3.5". decimal.Parse throws on non-numeric text.
    /// </summary>
    private bool CheckCompletedForFormula(int ItemNum, string ItemName, bool IsCheckNull)
    {
        if (!string.IsNullOrEmpty(ItemName))
        {
            UpdateItemNum = ItemNum;
            UpdateItemName = ItemName;
        }

        if (IsCheckNull)
        {
            if (WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value == null || WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value == string.Empty)
            {
                return false;
            }
            else
            {
                decimalValue = decimal.Parse(WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString());

                if (WebVoucher1.getLabelControlByID("Formula").Value.ToString() == null)
                {
                    return false;
                }
                else
                {
                    formulaId = WebVoucher1.getLabelControlByID("Formula").Value.ToString();
                }

                TargetValue = GetFormulaValue(decimalValue.ToString());
            }
        }
        else
        {            
            formulaId = WebVoucher1.getLabelControlByID("Formula").Value.ToString();
            if (WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value == null || WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value == string.Empty)
            {
                if (formulaId != "699")
                {
                    return false;
                }
                else
                {
                    decimalValue = null;
                }
            }
            else
            {
                decimalValue = decimal.Parse(WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString());
            }

            TargetValue = GetFormulaValue(decimalValue.ToString());
        }

        return true;
    }

    /// <summary>
    /// Builds the four field names for one free-item slot. Index "3" gives "userfreeitem3",
    /// "mustinputfreeitem3", "controlRangeFreeitem3" and "idinventoryfreeitemclass3".
    /// </summary>
    private void CheckCompletedForOneFreeItem(int ItemNum, string itemIndex)
    {
        UpdateItemNum = ItemNum;
        FreeItemName = "userfreeitem" + itemIndex;
        MustInputName = "mustinputfreeitem" + itemIndex;
        ControlRangeName = "controlRangeFreeitem" + itemIndex;
        InventoryFreeItemClass = "idinventoryfreeitemclass" + itemIndex;
    }

    /// <summary>
    /// Maps "UpdateItem" IDs 726 to 735 to slot indexes 0 to 9 and item numbers 20 to 29.
    /// TargetValue has four parts: the used flag, the must-input flag, "1" or "0" for whether a
    /// class is chosen, and the class ID or the string "null". For example, used "40", must-input
    /// "141" and class "88" give "1,0,1,88". It always returns true.
    /// </summary>
    private bool CheckCompletedForFreeItem()
    {
        if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "726")
        {
            CheckCompletedForOneFreeItem(20, "0");
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "727")
        {
            CheckCompletedForOneFreeItem(21, "1");
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "728")
        {
            CheckCompletedForOneFreeItem(22, "2");
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "729")
        {
            CheckCompletedForOneFreeItem(23, "3");
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "730")
        {
            CheckCompletedForOneFreeItem(24, "4");
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "731")
        {
            CheckCompletedForOneFreeItem(25, "5");
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "732")
        {
            CheckCompletedForOneFreeItem(26, "6");
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "733")
        {
            CheckCompletedForOneFreeItem(27, "7");
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "734")
        {
            CheckCompletedForOneFreeItem(28, "8");
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "735")
        {
            CheckCompletedForOneFreeItem(29, "9");
        }

        IsUsedId = WebVoucher1.getLabelControlByID("IsFreeItemUsed").Value.ToString();
        MustInputId = WebVoucher1.getLabelControlByID("IsFreeItemMustInput").Value.ToString();
        object oi = WebVoucher1.getLabelControlByID("InventoryFreeItemClass").Value;
        // The literal "null" stands for "no class chosen". The third part of TargetValue is
        // derived by comparing against it.
        InventoryFreeItemClassId = (oi == null || oi.ToString() == string.Empty) ? "null" : oi.ToString();
        UpdateItemName = FreeItemName + "," + MustInputName + "," + ControlRangeName + "," + InventoryFreeItemClass;
        TargetValue = TransAtt(IsUsedId) + "," + TransAtt(MustInputId) + "," + (InventoryFreeItemClassId != "null" ? "1," : "0,") + InventoryFreeItemClassId;
        return true;
    }

    /// <summary>
    /// Returns false only when all nine combos are blank. The value order written to TargetValue
    /// (Sale, MadeSelf, MadeRequest, Purchase, Material, LaborCost, Suite, Eshop, Phantom) must
    /// match the name order in UpdateItemName, whatever order the combos are read in.
    /// </summary>
    private bool CheckCompletedForAtt()
    {
        UpdateItemNum = 1;
        UpdateItemName = "IsSale,IsMadeSelf,IsMadeRequest,IsPurchase,IsMaterial,IsLaborCost,IsSuite,IsEshop,IsPhantom";

        AttSelf = WebVoucher1.getLabelControlByID("IsMadeSelf").Value.ToString();
        AttReq = WebVoucher1.getLabelControlByID("IsMadeRequest").Value.ToString();
        AttPur = WebVoucher1.getLabelControlByID("IsPurchase").Value.ToString();
        AttMat = WebVoucher1.getLabelControlByID("IsMaterial").Value.ToString();
        AttSale = WebVoucher1.getLabelControlByID("IsSale").Value.ToString();
        AttPhantom = WebVoucher1.getLabelControlByID("IsPhantom").Value.ToString();
        AttLabor = WebVoucher1.getLabelControlByID("IsLaborCost").Value.ToString();
        AttSuite = WebVoucher1.getLabelControlByID("IsSuite").Value.ToString();
        AttEshop = WebVoucher1.getLabelControlByID("IsEshop").Value.ToString();

        if (AttSelf == string.Empty && AttReq == string.Empty && AttPur == string.Empty && AttMat == string.Empty && AttSale == string.Empty
            && AttPhantom == string.Empty && AttLabor == string.Empty && AttSuite == string.Empty && AttEshop == string.Empty)
            return false;
        
        TargetValue = TransAtt(AttSale) + "," + TransAtt(AttSelf) + "," + TransAtt(AttReq)
            + "," + TransAtt(AttPur) + "," + TransAtt(AttMat) + "," + TransAtt(AttLabor)
            + "," + TransAtt(AttSuite) + "," + TransAtt(AttEshop) + "," + TransAtt(AttPhantom);
        return true;
    }

    /// <summary>
    /// Checks whether value is the enum ID of one of the inventory's user-defined fields. With
    /// isOnlyDec, only fields whose name contains "decm" (case-sensitive) are tried. Each field it
    /// tries must have an enum item with the same code, or the indexer throws KeyNotFoundException.
    /// </summary>
    private bool IsUserDefine(string value, Dictionary<string, string> enumitemCodeIDs, bool isOnlyDec)
    {
        IList<string> userDefineField;

        INewUserDefineFieldsService newUserDefineFieldsService = ServiceFactory.getService() as INewUserDefineFieldsService;
        userDefineField = newUserDefineFieldsService.GetUserDefineFieldsList("Inventory", "InventoryDTO", UserDefineFieldsEnum.QueryResultTableOutputMode1);

        foreach (string field in userDefineField)
        {
            if(isOnlyDec && field.IndexOf("decm") < 0)
            {
                continue;
            }

            if (value == enumitemCodeIDs[field])
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// The if-else chain compares the posted "UpdateItem" ID with literal IDs or with IDs looked up
    /// by code, and the first match wins. Each branch fills the shared fields. Branches that do not
    /// return here, such as 709, the limits, the free items and some user-defined types, reach the
    /// final return true. Each code lookup tested before a match must exist in the enum.
    /// </summary>
    protected bool CheckParaCompleted()
    {
        // This lookup comes before any branch, so the "InvSCost" code must be in the enum even
        // when another item is selected. That is also why the maps must be filled first.
        string enumId_InvSCost = enumitemCodeIDs["InvSCost"];

        bool returnValue = false;
        if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == string.Empty)
        {
            return returnValue;
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "706")
        {
            return CheckCompletedForItem(0, "IdInventoryClass", "InventoryClass", "ref", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "707")
        {
            return CheckCompletedForAtt();
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "709")
        {
            UpdateItemNum = 3;
            UpdateItemName = "Specification";
            text = WebVoucher1.getLabelControlByID("Specification").Value.ToString();
            TargetValue = WebVoucher1.getLabelControlByID("Specification").Value.ToString();
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == myEnumService.GetEnumItembyCode("InventoryUpdatesItems", "JinShuiCode").Id.ToString())
        {
            UpdateItemNum = 51;
            UpdateItemName = "JinShuiCode";
            text = WebVoucher1.getLabelControlByID("JinShuiCode").Value.ToString();
            TargetValue = WebVoucher1.getLabelControlByID("JinShuiCode").Value.ToString();
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["InStorageUpLimit"])
        {
            UpdateItemNum = 52;
            UpdateItemName = "InStorageUpLimit";
            // If "PercentDecimal" is null, TargetValue keeps whatever this request has set so far,
            // which is empty at first.
            if (WebVoucher1.getLabelControlByID("PercentDecimal").Value != null)
            {
                text = WebVoucher1.getLabelControlByID("PercentDecimal").Value.ToString();
                TargetValue = WebVoucher1.getLabelControlByID("PercentDecimal").Value.ToString();
            }
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["OutStorageUpLimit"])
        {
            UpdateItemNum = 53;
            UpdateItemName = "OutStorageUpLimit";
            if (WebVoucher1.getLabelControlByID("PercentDecimal").Value != null)
            {
                text = WebVoucher1.getLabelControlByID("PercentDecimal").Value.ToString();
                TargetValue = WebVoucher1.getLabelControlByID("PercentDecimal").Value.ToString();
            }
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "710")
        {
            return CheckCompletedForItem(4, "ProductInfo", "ProductInfo", "enum", false);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "711")
        {
            return CheckCompletedForItem(5, "TaxRate", "TaxRate", "enum", false);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "712")
        {
            return CheckCompletedForItem(6, "ValueType", "ValueType", "enum", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["DeliveryType"])
        {
            return CheckCompletedForItem(101, "DeliveryType", "DeliveryType", "enum", false);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "713")
        {
            return CheckCompletedForItem(7, "Disabled", "EnumDisabled", "checkbox", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["WithOutBargain"])
        {
            return CheckCompletedForItem(50, "WithOutBargain", "EnumDisabled", "checkbox", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["BackflushMaterial"])
        {
            return CheckCompletedForItem(52, "BackflushMaterial", "EnumDisabled", "checkbox", true);
        }

        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["IsCostCardSendOut"])
        {
            return CheckCompletedForItem(58, "IsCostCardSendOut", "EnumDisabled", "checkbox", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "714" || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "715"
            || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "716"
            || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumId_InvSCost
            || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["WorkingHours"] || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["ManufactureLeadTime"]
            || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["PurchaseLeadTime"])
        {
            if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "714")
            {
                UpdateItemNum = 8;
                UpdateItemName = "LowQuantity";
            }
            else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "715")
            {
                UpdateItemNum = 9;
                UpdateItemName = "TopQuantity";
            }
            else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumId_InvSCost)
            {
                UpdateItemNum = 39;
                UpdateItemName = "InvSCost";
            }
            else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString().ToUpper() == enumitemCodeIDs["WorkingHours"])
            {
                UpdateItemNum = 54;
                UpdateItemName = "WorkingHours";
            }
            else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString().ToUpper() == enumitemCodeIDs["ManufactureLeadTime"])
            {
                UpdateItemNum = 57;
                UpdateItemName = "ManufactureLeadTime";
            }
            else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString().ToUpper() == enumitemCodeIDs["PurchaseLeadTime"])
            {
                UpdateItemNum = 56;
                UpdateItemName = "PurchaseLeadTime";
            }
            else
            {
                UpdateItemNum = 10;
                UpdateItemName = "SafeQuantity";
            }
            // Only the three quantity items (numbers 8, 9 and 10, where ID 716 falls to
            // "SafeQuantity") accept an empty input, and only with formula "699", which clears
            // them with "=null". The other numeric items here always require a number.
            if (UpdateItemNum == 8 || UpdateItemNum == 9 || UpdateItemNum == 10)
            {
                if (WebVoucher1.getLabelControlByID("Formula").Value.ToString().ToUpper() == "699")
                {
                    return CheckCompletedForFormula(0, string.Empty, false);
                }
            }
            return CheckCompletedForFormula(0, string.Empty, true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "717")
        {
            return CheckCompletedForItem(11, "IdWarehouse", "Warehouse", "ref", false);
        }
       else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "56266")
        {
            // This ID reuses item number 11, the same as the warehouse branch.
            return CheckCompletedForItem(11, "IdDefaultRouting", "DefaultRouting", "ref", false);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "718")
        {
            return CheckCompletedForItem(12, "IdInvLocation", "InvLocation", "ref", false);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "719" || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "720")
        {
            if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "719")
            {
                return CheckCompletedForItem(13, "IsBatch", "EnumDisabled", "checkbox", true);
            }
            else
            {
                return CheckCompletedForItem(14, "IsQualityPeriod", "EnumDisabled", "checkbox", true);
            }
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "721")
        {
            return CheckCompletedForItem(15, "IdPartner", "Partner", "ref", false);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "2060")
        {
            return CheckCompletedForItem(36, "IdBarCodeSolution", "BarCodeSolution", "ref", false);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "722" || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "723"
            || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "724" || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["ProcureMinBatch"] || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["ProduceMinBatch"])
        {
            if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "722")
            {
                UpdateItemNum = 16;
                UpdateItemName = "ProcureBatch";
            }
            else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "723")
            {
                UpdateItemNum = 17;
                UpdateItemName = "ProduceBatch";
            }
            else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "724")
            {
                UpdateItemNum = 18;
                UpdateItemName = "PickBatch";
            }
            else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString().ToUpper() == enumitemCodeIDs["ProcureMinBatch"])
            {
                UpdateItemNum = 80;
                UpdateItemName = "ProcureMinBatch";
            }
            else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString().ToUpper() == enumitemCodeIDs["ProduceMinBatch"])
            {
                UpdateItemNum = 81;
                UpdateItemName = "ProduceMinBatch";
            }

            // The batch quantity items require a number whatever the formula.
            return CheckCompletedForFormula(0, string.Empty, true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "725")
        {
            return CheckCompletedForItem(19, "PickBatchMethod", "PickBatchMethod", "enum", false);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "726" || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "727"
            || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "728" || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "729"
            || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "730" || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "731"
            || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "732" || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "733"
            || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "734" || WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "735")
        {
            // The free-item helper's return value is not used, so this branch goes on to the final
            // return true.
            CheckCompletedForFreeItem();
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "1130")
        {
            return CheckCompletedForItem(30, "BatchRunNumber", "BatchRunNumber", "text", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "1324")
        {
            return CheckCompletedForItem(32, "IsNew", "IsNew", "checkbox", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "1327")
        {
            return CheckCompletedForItem(36, "IsWeigh", "IsWeigh", "checkbox", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "1325")
        {
            return CheckCompletedForItem(35, "ReNewGoodSellDays", "ReNewGoodSellDays", "text", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "1326")
        {
            return CheckCompletedForItem(35, "ReNewGoodAheadDays", "ReNewGoodAheadDays", "text", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "56621")
        {
            return CheckCompletedForItem(55, "OrderPolicy", "OrderPolicy", "enum", false);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "56622")
        {
            return CheckCompletedForItem(56, "PurchaseLeadTime", "PurchaseLeadTime", "text", false);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "56623")
        {
            return CheckCompletedForItem(57, "ManufactureLeadTime", "ManufactureLeadTime", "text", false);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "2159")
        {
            // These three items allow an empty input only with formula "699", through
            // CheckCompletedForFormula's IsCheckNull = false path.
            return CheckCompletedForFormula(32, "NewProductPeriod", false);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["PackageExpireDate"])
        {
            return CheckCompletedForFormula(33, "PackageExpireDate", false);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "2160")
        {
            return CheckCompletedForFormula(37, "Expired", false);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == "2161")
        {
            return CheckCompletedForItem(38, "ExpiredUnit", "ExpiredUnit", "ref", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["IsSerialNumber"])
        {
            return CheckCompletedForItem(41, "IsSerialNumber", "EnumDisabled", "checkbox", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["SnSolution"])
        {
            return CheckCompletedForItem(42, "IdSnSolution", "SnSolution", "ref", false);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["SerialNumberParseGenerateRule"])
        {
            return CheckCompletedForItem(43, "IdSerialNumberParseGenerateRule", "SerialNumberParseGenerateRule", "ref", false);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["InvoiceName"])
        {
            return CheckCompletedForItem(60, "InvoiceName", "InvoiceName", "text", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["InvoiceSpecification"])
        {
            return CheckCompletedForItem(60, "InvoiceSpecification", "InvoiceSpecification", "text", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["TaxDiscountRelation"])
        {
            CheckCompletedForItem(61, "TaxDiscountRelation", "TaxDiscountRelation", "text", false);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["IsUseDiscountPolicy"])
        {
            return CheckCompletedForItem(62, "IsUseDiscountPolicy", "EnumDisabled", "checkbox", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["TaxDiscountType"])
        {
            return CheckCompletedForItem(63, "TaxDiscountType", "TaxDiscountType", "enum", false);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["IsNeedQualityInspection"])
        {
            return CheckCompletedForItem(64, "IsNeedQualityInspection", "IsNeedQualityInspection", "checkbox", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["InmeterialInspection"])
        {
            return CheckCompletedForItem(65, "InmeterialInspection", "InmeterialInspection", "checkbox", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["InmeterialInspectionMethod"])
        {
            return CheckCompletedForItem(66, "InmeterialInspectionMethod", "InmeterialInspectionMethod", "enum", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["InmeterialInspectionSamplingRate"])
        {
            return CheckCompletedForItem(67, "InmeterialInspectionSamplingRate", "InmeterialInspectionSamplingRate", "text", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["ProductionInspection"])
        {
            return CheckCompletedForItem(68, "ProductionInspection", "ProductionInspection", "checkbox", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["ProductionInspectionMethod"])
        {
            return CheckCompletedForItem(69, "ProductionInspectionMethod", "ProductionInspectionMethod", "enum", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["ProductionInspectionSamplingRate"])
        {
            return CheckCompletedForItem(70, "ProductionInspectionSamplingRate", "ProductionInspectionSamplingRate", "text", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["OutsourcingInspection"])
        {
            return CheckCompletedForItem(71, "OutsourcingInspection", "OutsourcingInspection", "checkbox", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["OutsourcingInspectionMethod"])
        {
            return CheckCompletedForItem(72, "OutsourcingInspectionMethod", "OutsourcingInspectionMethod", "enum", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["OutsourcingInspectionSamplingRate"])
        {
            return CheckCompletedForItem(73, "OutsourcingInspectionSamplingRate", "OutsourcingInspectionSamplingRate", "text", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["KitchenType"])
        {
            return CheckCompletedForItem(74, "KitchenType", "KitchenType", "enum", false);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["StandardTurnoverDays"])
        {
            return CheckCompletedForItem(74, "StandardTurnoverDays", "StandardTurnoverDays", "text", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["InspectPlan"])
        {
            return CheckCompletedForItem(75, "IdInspectPlan", "InspectPlan", "ref", false);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["ReInspectDetail"])
        {
            return CheckCompletedForItem(76, "ReInspectDetail", "ReInspectDetail", "checkbox", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["MReportUpLimit"])
        {
            return CheckCompletedForItem(77, "MReportUpLimit", "MReportUpLimit", "text", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["MReportUpLimit"])
        {
            return CheckCompletedForItem(78, "MReportUpLimit", "MReportUpLimit", "text", true);
        }
        else if (IsUserDefine(WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString(), enumitemCodeIDs, false))
        {
            string ItemValue = WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString();
            // Example trace: the posted ID maps to its code through enumitemIDCodes, and that code
            // is passed to GetUserDefineItemDataType to match a lowercased FieldName.
            UserDefineItemInfo userDefineItem = GetUserDefineItemDataType(enumitemIDCodes[ItemValue]) as UserDefineItemInfo;
            string itemType = userDefineItem.FieldType;
            UpdateItemNum = 40;
            UpdateItemName = enumitemIDCodes[ItemValue];

            switch (itemType)
            {
                case "Bool":
                    // A Bool field is read like the other yes/no items, from "EnumDisabled", with
                    // "40" giving "1".
                    return CheckCompletedForItem(UpdateItemNum, enumitemIDCodes[ItemValue], "EnumDisabled", "CHECKBOX", true);
                case "Decimal":
                    // Decimal and Int fields use the formula path with IsCheckNull false, so they
                    // accept an empty input only with formula "699".
                    return CheckCompletedForFormula(0, string.Empty, false);
                case "Int":
                    return CheckCompletedForFormula(0, string.Empty, false);
                case "Enum":
                    {
                        // A non-empty text must equal, ignoring case, the Name of an enum item
                        // whose CustomUse is false. An empty text is accepted and becomes an empty
                        // TargetValue.
                        if (!string.IsNullOrEmpty(WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value.ToString().ToLower()))
                        {
                            EnumItem[] items = myEnumService.getEnumValuesByName(userDefineItem.EnumName);
                            bool matched = false;
                            for (int i = 0; i < items.Length; i++)
                            {
                                if (items[i].Name.ToLower() == WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value.ToString().ToLower() && !items[i].CustomUse)
                                {
                                    matched = true;
                                    break;
                                }
                            }
                            if (!matched)
                            {
                                hasEnumError = true;
                                return false;
                            }

                            TargetValue = WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value.ToString();
                        }
                        else
                        {
                            TargetValue = WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value.ToString();
                        }
                        break;
                    }
                case "DateTime":
                case "DTO":
                case "String":
                case "DTOProp":
                    // These types pass the text through unchanged. Field types not listed in the
                    // switch leave TargetValue as it was.
                    TargetValue = WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value.ToString();
                    break;
            }
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["IsProductiveProcessInspection"])
        {
            return CheckCompletedForItem(79, "IsProductiveProcessInspection", "IsProductiveProcessInspection", "checkbox", true);
        }
        else if (WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString() == enumitemCodeIDs["MReportFinishLowerLimit"])
        {
            return CheckCompletedForItem(80, "MReportFinishLowerLimit", "MReportFinishLowerLimit", "text", true);
        }
        return true;
    }

    /// <summary>
    /// Check UserDefine Item Length
    /// </summary>
    /// <returns></returns>
    protected bool CheckMaxLengthForUserDefineItem()
    {
        string itemvalue = string.Empty;
        string itemname = string.Empty;
        if (WebVoucher1.getLabelControlByID("UpdateItem").Value != null)
        {
            itemvalue = WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString();
        }

        if (!string.IsNullOrEmpty(itemvalue))
        {
            itemname = enumitemIDCodes[itemvalue];
        }

        UserDefineItemInfo userDefineItem = new UserDefineItemInfo();
        userDefineItem = inventoryService.GetUserDefineItemByName(itemname);

        bool isOk = true;
        switch (userDefineItem .FieldType )
        {
            case "Decimal":
                if (WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value != null && WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString() != string.Empty)
                {
                    //计算必须放在服务端请求里面，不然会阻塞
                    if (WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString().Contains("."))
                    {
                        // Input "123.45" gives integer part "123" (3 digits) and doubleValue
                        // string "123.45" (6 characters), so 6 − 3 − 1 = 2 decimals. These are
                        // compared with MaxLength and Precision.
                        double doubleValue = double.Parse(WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString());
                        string integer = ((int)doubleValue).ToString();
                        int integerLength = integer.Length;
                        string floating = doubleValue.ToString();
                        int floatingLength = floating.Length - integerLength - 1;
                        if (integerLength > userDefineItem.MaxLength || floatingLength > userDefineItem.Precision)
                        {
                            isOk = false;
                        }
                    }
                    else
                    {
                        // Without a decimal point, the whole string is compared, so a leading sign
                        // counts toward the length. For example, "-1234" has length 5.
                        if (WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString().Length > userDefineItem.MaxLength)
                        {
                            maxLength = userDefineItem.MaxLength;
                            isOk = false;
                        }
                    }
                }
                break;
            case "Int":
                if (WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value != null && WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString() != string.Empty)
                {
                    if (WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString().Contains("."))
                    {
                        double doubleValue = double.Parse(WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString());
                        string integer = ((int)doubleValue).ToString();
                        int integerLength = integer.Length;
                        string floating = doubleValue.ToString();
                        int floatingLength = floating.Length - integerLength - 1;
                        if (integerLength > userDefineItem.MaxLength || floatingLength > userDefineItem.Precision)
                        {
                            isOk = false;
                        }
                    }
                    else
                    {
                        if (WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString().Length > userDefineItem.MaxLength)
                        {
                            maxLength = userDefineItem.MaxLength;
                            isOk = false;
                        }
                    }
                }
                break;
            case "DateTime":
            case "DTO":
            case "Enum":
            case "String":
            case "DTOProp":
                // Text-like types compare the character count of the text box with MaxLength. An
                // empty text always passes.
                if (WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value != null
                    && WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value.ToString() != string.Empty
                    && WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value.ToString().Length > userDefineItem.MaxLength)
                {
                    isOk = false;
                }
                break;
        }
        return isOk;
    }

    /// <summary>
    /// Check UserDefine Item Must Record
    /// </summary>
    /// <returns></returns>
    protected bool CheckMustRecordForUserDefineItem()
    {
        string itemvalue = string.Empty;
        string itemname = string.Empty;
        if (WebVoucher1.getLabelControlByID("UpdateItem").Value != null)
        {
            itemvalue = WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString();
        }

        if (!string.IsNullOrEmpty(itemvalue))
        {
            itemname = enumitemIDCodes[itemvalue];
        }

        UserDefineItemInfo userDefineItem = new UserDefineItemInfo();
        userDefineItem = inventoryService.GetUserDefineItemByName(itemname);

        bool isOk = true;
        if (!(userDefineItem.AllowNone))
        {
            switch (userDefineItem .FieldType )
            {
                case "Decimal":
                    if (WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value == null || WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString() == string.Empty)
                    {
                        isOk = false;
                    }
                    break;
                case "Int":
                    if (WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value == null || WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString() == string.Empty)
                    {
                        isOk = false;
                    }
                    break;
                case "DateTime":
                case "DTO":
                case "Enum":
                case "String":
                case "DTOProp":
                    if (WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value == null
                        || WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value.ToString() == string.Empty)
                    {
                        isOk = false;
                    }
                    break;
            }
        }
        return isOk;
    }

    /// <summary>
    /// Looks up a label control on the "Inventory" voucher under the item's code. If none is found,
    /// or it allows none, the check passes. Text-like types are judged by TargetValue instead of a
    /// control, which is why CheckParaCompleted must have run first.
    /// </summary>
    protected bool CheckMustRecordForVoucherControls()
    {
        string itemvalue = string.Empty;
        string itemname = string.Empty;
        if (WebVoucher1.getLabelControlByID("UpdateItem").Value != null)
        {
            itemvalue = WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString();
        }

        if (!string.IsNullOrEmpty(itemvalue))
        {
            itemname = enumitemIDCodes[itemvalue];
        }
        IVoucherService voucherService = ServiceFactory.getService() as IVoucherService;
        VoucherInfo voucherInfo = voucherService.getVoucherInfo("Inventory");

        LabelControlInfo ctlInfo = voucherInfo.FindLabelControl(itemname);

        bool isOk = true;
        if (ctlInfo != null && !ctlInfo.AllowNone)
        {
            switch (ctlInfo.FieldType)
            {
                case "Decimal":
                    if (WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value == null || WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString() == string.Empty)
                    {
                        isOk = false;
                    }
                    break;
                case "Int":
                    if (WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value == null || WebVoucher1.getLabelControlByID("UpdateValueDecimal").Value.ToString() == string.Empty)
                    {
                        isOk = false;
                    }
                    break;
                case "DateTime":
                case "DTO":
                case "Enum":
                case "String":
                case "DTOProp":
                    if (string.IsNullOrEmpty(TargetValue))
                    {
                        isOk = false;
                    }
                    break;
            }
        }
        return isOk;
    }

    /// <summary>
    /// Check UserDefine Item Allow Edit
    /// </summary>
    /// <returns></returns>
    protected bool CheckAllowEditForUserDefineItem()
    {
        string itemvalue = string.Empty;
        string itemname = string.Empty;
        if (WebVoucher1.getLabelControlByID("UpdateItem").Value != null)
        {
            itemvalue = WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString();
        }

        if (!string.IsNullOrEmpty(itemvalue))
        {
            itemname = enumitemIDCodes[itemvalue];
        }

        UserDefineItemInfo userDefineItem = new UserDefineItemInfo();
        userDefineItem = inventoryService.GetUserDefineItemByName(itemname);

        bool isOk = true;
        if (userDefineItem .EditReadOnly)
        {
            isOk = false;
        }
        return isOk;
    }

    /// <summary>
    /// Check UserDefine Item RefValue
    /// </summary>
    /// <returns></returns>
    protected bool CheckRefValueForUserDefineItem(out string refvalue)
    {
        string itemvalue = string.Empty;
        string itemname = string.Empty;
        refvalue = string.Empty;
        if (WebVoucher1.getLabelControlByID("UpdateItem").Value != null)
        {
            itemvalue = WebVoucher1.getLabelControlByID("UpdateItem").Value.ToString();
        }

        if (!string.IsNullOrEmpty(itemvalue))
        {
            itemname = enumitemIDCodes[itemvalue];
        }

        UserDefineItemInfo userDefineItem = new UserDefineItemInfo();
        userDefineItem = inventoryService.GetUserDefineItemByName(itemname);

        bool isOk = true;
        string inputvalue = WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value.ToString(); 
        if (userDefineItem.FieldType == "DTO" && WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value != null && WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value.ToString() != string.Empty)
        {
            string DTOName = userDefineItem.RefDTOName;
            string ShowField = userDefineItem.RefShowField;
            if (ShowField == null || ShowField == string.Empty)
            {
                // When no display field is configured, only "persondto" gets a default, "name".
                if (DTOName.ToLower() == "persondto")
                {
                    ShowField = "name";
                }
            }
            string expressionTips = userDefineItem.ExpressionTips;
            try
            {
                isOk = inventoryService.HasData(DTOName, ShowField, inputvalue);
                if (!isOk)
                {
                    refvalue = string.Format(this.GetGlobalResourceObject("AA", "BatchUpdateRefCheckError").ToString(), expressionTips);
                }
            }
            catch (Exception exception)
            {
                // Service errors are rethrown to the click handler's outer catch, which shows
                // their message.
                throw exception;
            }
        }

        if (userDefineItem.FieldType == "DateTime" || userDefineItem.FieldType == "Date")
        {
            if (WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value != null && WebVoucher1.getLabelControlByID("UserDefineUpdateText").Value.ToString() != string.Empty)
            {
                isOk = IsDate(inputvalue);
                if (!isOk)
                {
                    refvalue = string.Format(this.GetGlobalResourceObject("AA", "AA_DateTimeFormatErrorTip").ToString(), userDefineItem.Title);
                }
            }
        }

        return isOk;
    }
    
    /// <summary>
    /// Uses DateTime.Parse with the current culture. Any exception, including one for null input,
    /// gives false.
    /// </summary>
    public bool IsDate(string strDate)
    {
        try
        {
            DateTime.Parse(strDate);
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// 过滤Sql语句
    /// </summary>
    /// <returns></returns>
    protected string FilterSql(string searchSQL)
    {
        string tempstr = searchSQL;
        if (tempstr.IndexOf("InventoryDTO.Disabled='1'") > -1)
        {
            tempstr = tempstr.Replace("InventoryDTO.Disabled='1'", "1=1");
        }

        tempstr = tempstr.ToLower().Replace("(inventorydto.issale='0' or (inventorydto.issale is null))", "1=1");
        tempstr = tempstr.ToLower().Replace("(inventorydto.ismadeself='0' or (inventorydto.ismadeself is null))", "1=1");
        tempstr = tempstr.ToLower().Replace("(inventorydto.ismaderequest='0' or (inventorydto.ismaderequest is null))", "1=1");
        tempstr = tempstr.ToLower().Replace("(inventorydto.ispurchase='0' or (inventorydto.ispurchase is null))", "1=1");
        tempstr = tempstr.ToLower().Replace("(inventorydto.ismaterial='0' or (inventorydto.ismaterial is null))", "1=1");
        tempstr = tempstr.ToLower().Replace("(inventorydto.isphantom='0' or (inventory.isphantom is null))", "1=1");
        tempstr = tempstr.ToLower().Replace("(inventorydto.islaborcost='0' or (inventory.islaborcost is null))", "1=1");
        return tempstr;
    }

    protected void InitPage()
    {
        // These names refer to client script functions that the voucher calls when a reference or
        // a value changes.
        WebVoucher1.OnRefChanged = "onMyRefChanged";
        WebVoucher1.OnValueChange = "OnValueChangeHandler";

        HelpControl.PutContainer(this.Form, HttpContext.Current.Request.Url.ToString(), 20);
    }
}
