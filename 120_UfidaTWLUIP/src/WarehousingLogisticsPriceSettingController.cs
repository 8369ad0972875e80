/*
 * Editable list and search pages for warehousing-logistics wage prices. The list controller sets
 * up its business code and title, footer hints, and reference conditions for the grid columns. Its
 * Ajax handler runs deletes under a mutex, and for export it builds the WHERE and ORDER BY clauses
 * and rewrites coded columns into readable labels. Two Ajax methods supply the client with a piece
 * unit for an inventory item and a district for a partner. The search controller applies the same
 * piece-wage restriction to its inventory filter.
 */
using System;
using Ufida.T.BAP.Web.Base;
using Ufida.T.PBC.UIP;
using Ufida.T.WL.Interface;
using Ufida.T.BAP.Web.Base.Attribute;
using Ufida.T.EAP.QueryExt.Interface;
using Ufida.T.WL.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.SystemObject.MelverelGrid;
using Ufida.T.Util.Log;
using Ufida.T.PBC.Interface;
using Ufida.T.EAP.Aop.Attributes;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.QueryExt.Interface;
using Ufida.T.AA.Interface;
using Ufida.T.BD.SUPPLYCHAIN.DTO;
using Ufida.T.AA.DTO;
using AjaxPro;
using Ufida.T.SM.TenantUpgrade.Interface;
using Ufida.T.SCMToolKit.Common;
using Ufida.T.GR.DTO;
using Ufida.T.EAP.WebControls;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.QueryExt.DTO;
using Ufida.T.Component.EAPExcel.IService;
using Ufida.T.Component.EAPExcel;
using Ufida.T.FW.Query.FilterControls;
using Ufida.T.SCM.Base;
using Ufida.T.SCM.Base.UIP;
using Ufida.T.SCM.Base.Util;
using Ufida.T.PBC.DTO;
using Ufida.T.IA.PU.DTO;
using Ufida.T.SCM.Base.Import;
using FilterColumnDTO = Ufida.T.EAP.SystemObject.MelverelGrid.FilterColumnDTO;
using QueryCondition = Ufida.T.EAP.QueryExt.DTO.QueryCondition;
using Ufida.T.EAP.Voucher.WebComponent;
using Ufida.T.GaltaLor.SRC.UIP.Common;
using System.Linq.Expressions;
using Ufida.T.EAP.QueryExt.Util;
using AjaxAction = Ufida.T.BAP.Web.Base.AjaxAction;

namespace Ufida.T.WL.UIP
{
    /// <summary>
    /// 仓储物流工价设置编辑表
    /// </summary>
    [ClientObject("Ufida.T.WL.Client.WarehousingLogisticsPriceSettingEditList")]
    public class WarehousingLogisticsPriceSettingController
        : PriceSettingController<IWarehousingLogisticsPriceSetting, WarehousingLogisticsPriceSettingDTO, WarehousingLogisticsPriceSettingWeiDuList>
        , IPaging
    {
        /// <summary>
        /// Both services are resolved once, when the controller is constructed, and are reused by
        /// every request this instance serves.
        /// </summary>
        private ISearchService searchService = (EAP.Aop.ServiceFactory.getService()) as ISearchService;
        private IWarehousingLogisticsPriceSetting Service = (EAP.Aop.ServiceFactory.getService()) as IWarehousingLogisticsPriceSetting;

        /// <summary>
        /// 后台服务业务号
        /// </summary>
        string businessCode = "WL40";

        /// <summary>
        /// 视图标题 功能名称
        /// </summary>        
        string viewTitle = "仓储物流工价设置";

        /// <summary>
        /// Returns "WL40" as the business code for the base controller's service calls.
        /// </summary>
        protected override string getBusinessCode()
        {
            return this.businessCode;
        }

        protected override string getViewTitle()
        {
            return this.viewTitle;
        }

        protected override void ImportJsFile()
        {
            base.ImportJsFile();
            AddJsFile("FI/WL/WarehousingLogisticsPriceSetting/JS/WarehousingLogisticsPriceSettingEditList.js");
        }

        protected override void BeforeProcessEnd()
        {
            // The footer hint states the order in which the driver wage sheet re-reads prices:
            // this price setting first, then the inventory record.
            string isHasTBCarShift = "司机工资核算单重取工价顺序：仓储物流工价设置→存货档案";
            base.AddFooter(string.Format("<font color=#FF0000>{0}</font>", "在线提示："), string.Empty);
            base.AddFooter(string.Format("<font color=#FF0000>{0}</font>", isHasTBCarShift), string.Empty);
            // The footer lines are added before the base call so they exist when the base finishes
            // the page.
            base.BeforeProcessEnd();
        }

        /// <summary>
        /// 列表单元格--参照条件设置:通过此函数进行列表上首次Ref加载的行为设置。
        /// </summary>
        protected override void LoadRef()
        {
            // The base call sets up the default reference conditions that the steps below edit.
            base.LoadRef();

            /*修改参照存货分类条件为显示所有存货分类*/
            TableColumnInfo tableColumnInfo = null;
            tableColumnInfo = base.GridInfo.FindColumn("InventoryClass");
            if (tableColumnInfo != null) {
                // The leaf-only condition is replaced with 1=1 rather than removed, so the rest of
                // the clause stays valid and non-leaf inventory classes become selectable.
                tableColumnInfo.DropDownWhere = tableColumnInfo.DropDownWhere.Replace("InventoryClassDTO.IsEndNode=1", "1=1");
                tableColumnInfo.RefWhere = tableColumnInfo.RefWhere.Replace("InventoryClassDTO.IsEndNode=1", "1=1");
            }

            tableColumnInfo = base.GridInfo.FindColumn("InventoryClass_Code");
            if (tableColumnInfo != null) {
                tableColumnInfo.DropDownWhere = tableColumnInfo.DropDownWhere.Replace("InventoryClassDTO.IsEndNode=1", "1=1");
                tableColumnInfo.RefWhere = tableColumnInfo.RefWhere.Replace("InventoryClassDTO.IsEndNode=1", "1=1");
            }

            /*修改参照存货档案条件为只能选择结算计件工资的存货*/
            tableColumnInfo = base.GridInfo.FindColumn("Inventory");
            // Both inventory columns, the reference column and the code column, get the same
            // piece-wage condition ANDed onto their clauses. A blank clause is replaced by the
            // condition alone.
            string refCondition = " " + "InventoryDTO.IsUseSettlePieceWage" + "=1 ";
            string where;
            if (tableColumnInfo != null) {
                where = tableColumnInfo.DropDownWhere;
                if (string.IsNullOrEmpty(where) || where.Trim() == "") {
                    where = refCondition;
                } else {
                    where += " AND " + refCondition;
                }
                tableColumnInfo.DropDownWhere = where;
                where = tableColumnInfo.RefWhere;
                if (string.IsNullOrEmpty(where) || where.Trim() == "") {
                    where = refCondition;
                } else {
                    where += " AND " + refCondition;
                }
                tableColumnInfo.RefWhere = where;
            }

            tableColumnInfo = base.GridInfo.FindColumn("Inventory_Code");
            if (tableColumnInfo != null) {
                where = tableColumnInfo.DropDownWhere;
                if (string.IsNullOrEmpty(where) || where.Trim() == "") {
                    where = refCondition;
                } else {
                    where += " AND " + refCondition;
                }
                tableColumnInfo.DropDownWhere = where;
                where = tableColumnInfo.RefWhere;
                if (string.IsNullOrEmpty(where) || where.Trim() == "") {
                    where = refCondition;
                } else {
                    where += " AND " + refCondition;
                }
                tableColumnInfo.RefWhere = where;
            }
            /*修改参照往来单位分类条件为显示所有往来单位分类*/
            tableColumnInfo = base.GridInfo.FindColumn("CustomerClass");
            if (tableColumnInfo != null) {
                // Partner classes get the same treatment as inventory classes, so non-leaf partner
                // classes can also be picked.
                tableColumnInfo.DropDownWhere = tableColumnInfo.DropDownWhere.Replace("PartnerClassDTO.IsEndNode=1", "1=1");
                tableColumnInfo.RefWhere = tableColumnInfo.RefWhere.Replace("PartnerClassDTO.IsEndNode=1", "1=1");
            }

            tableColumnInfo = base.GridInfo.FindColumn("CustomerClass_Code");
            if (tableColumnInfo != null) {
                tableColumnInfo.DropDownWhere = tableColumnInfo.DropDownWhere.Replace("PartnerClassDTO.IsEndNode=1", "1=1");
                tableColumnInfo.RefWhere = tableColumnInfo.RefWhere.Replace("PartnerClassDTO.IsEndNode=1", "1=1");
            }

            /*修改参照往来单位档案条件为 PartnerDTO.PartnerType IN('211','228')*/
            tableColumnInfo = base.GridInfo.FindColumn("Customer");
            // refCondition is reused for partner columns, so it must be reassigned before the Customer
            // blocks below.
            refCondition = " " + "PartnerDTO.PartnerType IN ('211','228')" + " ";
            // The Customer and Customer_Code columns get the partner-type restriction in both
            // DropDownWhere and RefWhere.
            if (tableColumnInfo != null) {
                where = tableColumnInfo.DropDownWhere;
                if (string.IsNullOrEmpty(where) || where.Trim() == "") {
                    where = refCondition;
                } else {
                    where += " AND " + refCondition;
                }
                tableColumnInfo.DropDownWhere = where;
                where = tableColumnInfo.RefWhere;
                if (string.IsNullOrEmpty(where) || where.Trim() == "") {
                    where = refCondition;
                } else {
                    where += " AND " + refCondition;
                }
                tableColumnInfo.RefWhere = where;
            }
            tableColumnInfo = base.GridInfo.FindColumn("Customer_Code");
            if (tableColumnInfo != null) {
                where = tableColumnInfo.DropDownWhere;
                if (string.IsNullOrEmpty(where) || where.Trim() == "") {
                    where = refCondition;
                } else {
                    where += " AND " + refCondition;
                }
                tableColumnInfo.DropDownWhere = where;
                where = tableColumnInfo.RefWhere;
                if (string.IsNullOrEmpty(where) || where.Trim() == "") {
                    where = refCondition;
                } else {
                    where += " AND " + refCondition;
                }
                tableColumnInfo.RefWhere = where;
            }
        }

        /// <summary>
        /// Delete and every action other than Export are passed straight to the base handler and
        /// return at once. Only Export breaks out of the switch and reaches the query building
        /// below.
        /// </summary>
        protected override void ExecuteAjaxAction(AjaxAction.AjaxActionContext ctx)
        {
            switch (Action) {
                case "Export":
                    break;
                case "Delete":
                    // Delete holds mutex "05" for the duration of the base call. If that call
                    // throws, the mutex is still cleared.
                    this.MutexManager.RegisterMutex("05");//互斥：操作日志 05
                    try {
                        base.ExecuteAjaxAction(ctx);
                    } finally {
                        this.MutexManager.ClearMutex("05");
                    }
                    return;
                default:
                    base.ExecuteAjaxAction(ctx);
                    return;
            }
            // The row-permission clause from the service is ANDed onto the current advanced search
            // clause.
            string strTempWhere = this.Service.GetRowAuth();
            string strNowWhere = (base.ServiceObj as ISearchService).GetCurrentSearchPlanSQLWhere(base.SearchName, SearchStyle.Advanced).Trim();
            // When the search plan has no real condition, the export is limited to rows whose
            // Disabled flag is 0.
            if (strNowWhere == "" || strNowWhere == "1=1") {
                strNowWhere = " " + "WarehousingLogisticsPriceSettingDTO.Disabled" + "=N'0' ";

            }
            if (!string.IsNullOrEmpty(strTempWhere)) {
                strNowWhere += " and " + strTempWhere;
            }

            this.SearchSql = strNowWhere;
            string sSelect1, sOrder1;
            //3.查询
            this.GetSelectAndOrderSqlByEditTable(out sSelect1, out sOrder1, "WarehousingLogisticsPriceSetting", "WarehousingLogisticsPriceSettingDTO");
            // IdentifyCode ascending is the fallback sort, so the exported row order is always
            // fully determined.
            string defOrder = " " + "WarehousingLogisticsPriceSettingDTO" + ".IdentifyCode " + " ASC";
            string sAllOrder = sOrder1.Trim();
            if (string.IsNullOrEmpty(sAllOrder)) {
                sAllOrder = defOrder;
            } else {
                // A trailing comma is stripped first. For example, "X.Name ASC," becomes "X.Name
                // ASC", and IdentifyCode is then appended, giving "X.Name ASC ,
                // WarehousingLogisticsPriceSettingDTO.IdentifyCode  ASC".
                int lastComma = sAllOrder.LastIndexOf(",");
                if (lastComma + 1 == sAllOrder.Length) {
                    sAllOrder = sAllOrder.Substring(0, lastComma);
                }
                if (string.IsNullOrEmpty(sAllOrder)) {
                    sAllOrder = defOrder;
                } else {
                    // IdentifyCode is appended only if the sort does not already mention it.
                    if (sAllOrder.IndexOf(".IdentifyCode ") < 0) {
                        sAllOrder += " ," + defOrder;
                    }
                }
            }
            this.OrderSql = "order by " + sAllOrder;
            WarehousingLogisticsPriceSettingController controller = ctx.Controller as WarehousingLogisticsPriceSettingController;
            // Coded columns in the export select list are replaced with the CASE expressions given
            // here, so the output shows labels instead of codes. A code that none of the WHEN
            // branches match yields NULL under SQL CASE rules.
            controller.ColumnFields = controller.ColumnFields.Replace("WarehousingLogisticsPriceSettingDTO.PieceWorkRoleType",
                @"CASE WarehousingLogisticsPriceSettingDTO.PieceWorkRoleType WHEN '57407' THEN '仓管' 
                WHEN '57408' THEN '司机' WHEN '57409' THEN '装车工' WHEN '57410' THEN '卸车工' END");
            //状态替换，按名称升序排序后，前端状态过滤不出来
            controller.ColumnFields = controller.ColumnFields.Replace("WarehousingLogisticsPriceSettingDTO.VoucherState",
                @"CASE WarehousingLogisticsPriceSettingDTO.VoucherState WHEN '181' THEN '未审' WHEN '189' THEN '已审' END");

            controller.ColumnFields = controller.ColumnFields.Replace("WarehousingLogisticsPriceSettingDTO.ReceiveMode",
                @"CASE WarehousingLogisticsPriceSettingDTO.ReceiveMode WHEN '57411' THEN '直接收货' 
                    WHEN '57412' THEN '上楼送货' END");
            // The base handler runs the export with the SearchSql, OrderSql and ColumnFields
            // prepared above.
            base.ExecuteAjaxAction(ctx);
        }

        public override void UpdateCurrentPageSize(int defaultPageSize)
        {
            IFindDataService service = base.ServiceObj as IFindDataService;
            // Falls back to the default table template name when none is set, then stores the page
            // size for the current user.
            string tableTemplateName = (base.TableTemplateName == null) ? "WarehousingLogisticsPriceSetting" : base.TableTemplateName;
            service.UpdateGridPageSizeParam(base.UserInfo.UserID, tableTemplateName, defaultPageSize);
        }

        /// <summary>
        /// 根据计件存货内置存货计量单位
        /// </summary>
        /// <param name="InventoryID"></param>
        /// <returns></returns>
        [AjaxPro.AjaxMethod]
        public object GetRalationValueByInventory(string InventoryID)
        {
            // Called from the client script when an inventory item is chosen; the result is
            // wrapped as { Unit } for the page.
            var unitDTO = (EAP.Aop.ServiceFactory.getService() as IPBCCommon).GetPieceUnitByInventory(InventoryID);
            return new { Unit = unitDTO };
        }

        /// <summary>
        /// 根据往来单位内置其地区
        /// </summary>
        /// <param name="CustomerID"></param>
        /// <returns></returns>
        [AjaxPro.AjaxMethod]
        public object GetRalationValueByCustomer(string CustomerID)
        {
            // An empty DistrictDTO is returned when the ID is empty, the partner is not found, or
            // the partner has no district. The client therefore always receives an object.
            DistrictDTO district = new DistrictDTO();
            if (!string.IsNullOrEmpty(CustomerID)) {
                PartnerDTO customer = (EAP.Aop.ServiceFactory.getService() as IPartnerService).FindById(CustomerID) as PartnerDTO;
                if (customer != null && customer.District != null) {
                    district = customer.District;
                }
            }
            return new { District = district };
        }
    }
    /// <summary>
    /// 仓储物流工价设置查询设置
    /// </summary>
    [ClientObject("Ufida.T.WL.Client.WarehousingLogisticsPriceSettingSearch")]
    public class WarehousingLogisticsPriceSettingSearchController
        : PriceSettingSearchController
    {
        /// <summary>
        /// 导入js
        /// </summary>
        protected override void ImportJsFile()
        {
            base.ImportJsFile();
            AddJsFile("FI/WL/WarehousingLogisticsPriceSetting/JS/WarehousingLogisticsPriceSettingSearch.js");
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        protected override void InitControl()
        {
            base.InitControl();
            //存货编码只能选择结算计件工资的存货
            if (base.SearchManager.SearchControl.FilterControls["WarehousingLogisticsPriceSettingDTO.IdInventory"] != null) {
                if (base.SearchManager.SearchControl.FilterControls["WarehousingLogisticsPriceSettingDTO.IdInventory"].SearcherControl1 is MultiRefTextBox) {
                    MultiRefTextBox inventoryCtl = base.SearchManager.SearchControl.FilterControls["WarehousingLogisticsPriceSettingDTO.IdInventory"].SearcherControl1 as MultiRefTextBox;
                    //增加存货编码参照条件
                    string refCondition = " " + "InventoryDTO.IsUseSettlePieceWage" + "=1 ";
                    string where = inventoryCtl.DropDownWhere;
                    if (string.IsNullOrEmpty(where) || where.Trim() == "") {
                        where = refCondition;
                    } else {
                        where += " AND " + refCondition;
                    }
                    // The piece-wage condition is ANDed onto both the drop-down and the reference
                    // clauses, as on the other price-setting pages.
                    inventoryCtl.DropDownWhere = where;
                    where = inventoryCtl.RefWhere;
                    if (string.IsNullOrEmpty(where) || where.Trim() == "") {
                        where = refCondition;
                    } else {
                        where += " AND " + refCondition;
                    }
                    inventoryCtl.RefWhere = where;
                }
            }
        }

    }
}
