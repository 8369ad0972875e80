/*
 * Server-side controller for the PriceBal card page, built on the generic base-info card over
 * IPriceBal and PriceBalDTO. During setup it adds its client script and locks four reference
 * fields so they offer nothing to pick and no add or edit buttons. It also wires client-side
 * handler names and filters phantom inventories out of the body grid. Init hands AddBalType to
 * ServiceFactory.Async. The client can call GetInventoryDTO to load one inventory by ID through
 * the service held in inventoryServer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.SystemObject;
using Ufida.T.AA.DR.Interface;
using Ufida.T.AA.DR.DTO;
using Ufida.T.AA.DTO;
using Ufida.T.AA.Interface;
using Ufida.T.SM.DTO;
using Ufida.T.EAP.Data;

using Ufida.T.EAP.Aop;
// using Ufida.T.EAP.DTO.Interface; nothing here uses it, and in the one-assembly build that namespace would hide the class Ufida.T.EAP.Domains.DTO
using Ufida.T.BAP.Web.BaseInfo.Card;
using AjaxPro;
using Ufida.T.BAP.Web.Base.Attribute;
using Ufida.T.BAP.Web.Base;
using Ufida.T.EAP.SystemObject.MelverelGrid;

namespace Ufida.T.AA.DR.UIP
{   
    [ClientObject("Ufida.T.AA.DR.Client.PriceBalEdit")]
    public class PriceBalEdit : BaseInfoCardController<IPriceBal, PriceBalDTO>
    {
        protected override void ImportJsFile()
        {
            base.ImportJsFile();
            this.AddJsFile("BaseInfo/DR/PriceBal/Js/PriceBalCard.js");
        }

        /// <summary>
        /// Resolved once per controller instance; the as cast leaves it null if the service object
        /// is not an IInventoryService, and GetInventoryDTO reads through it.
        /// </summary>
        IInventoryService inventoryServer = ServiceFactory.getService() as IInventoryService;

        /// <summary>
        /// Exposed to the client through AjaxPro; it returns an empty string for any sysID and
        /// name.
        /// </summary>
        [AjaxMethod]
        public string GetAccinformation(string sysID, string name)
        {
            return string.Empty;
        }

        protected override void ExecuteAjaxAction(Ufida.T.BAP.Web.Base.AjaxAction.AjaxActionContext ctx)
        {
           base.ExecuteAjaxAction(ctx);            
            
        }

        /// <summary>
        /// Forwards to the card's CurrentService; Init passes this method to ServiceFactory.Async
        /// instead of calling it directly.
        /// </summary>
        void AddBalType()
        {
            this.CurrentService.AddBalType();
        }

        /// <summary>
        /// 设置参照条件
        /// </summary>
        protected override void LoadRef()
        {
            base.LoadRef();
            //限定计价方式为计价：0
            this.VoucherInfo.FindLabelControl("BalType").DropDownWhere += "type=0";
            this.VoucherInfo.FindLabelControl("BalType").RefWhere += "type=0";
            //不允许选择条码类型
            this.VoucherInfo.FindLabelControl("BalBarCodeType").DropDownWhere += "1=2";
            this.VoucherInfo.FindLabelControl("BalBarCodeType").RefWhere += "1=2";
            //不允许选择单位
            this.VoucherInfo.FindLabelControl("BalUnit").DropDownWhere += "1=2";
            this.VoucherInfo.FindLabelControl("BalUnit").RefWhere += "1=2";
            //不允许选择单位
            this.VoucherInfo.FindLabelControl("BalPcsUnit").DropDownWhere += "1=2";
            this.VoucherInfo.FindLabelControl("BalPcsUnit").RefWhere += "1=2";
        }

        protected override void RegisterClientEvent()
        {
            base.RegisterClientEvent();
            // These are string names of client-side functions that the voucher calls by name, so a
            // rename on either side must be matched on the other.
            this.VoucherInfo.OnRefChanged = "OnRefChangedHandler";
            this.VoucherInfo.OnRefClick = "OnRefClickHandler";
            this.VoucherInfo.OnValueChange = "OnValueChangeHandler";
            this.VoucherInfo.SetFieldValue("OnBodyRefChanged", "OnBodyRefChangedHandler");
            this.VoucherInfo.SetFieldValue("OnBodyValueChange", "OnBodyValueChangeHandler");
            this.VoucherInfo.SetFieldValue("OnBodyRefClick", "OnBodyRefClickHandler");
            this.VoucherInfo.SetFieldValue("OnBodyRefCboClick", "OnBodyRefCboClickHandler");
            this.VoucherInfo.SetFieldValue("OnBodyRefClicked", "onWebVoucherBodyRefClicked");
            // Tables[1] is the second table in the voucher template. Its Inventory and
            // Inventory_Code columns both get the multi-select handler and the same non-phantom
            // filter, so picking by name or by code offers the same items.
            var inventoryColumn = this.VoucherInfo.Tables[1].FindColumn("Inventory");
            inventoryColumn.SetFieldValue("OnRefClicked", "onMultiInventorySelected");
            // The current value is read before SetFieldValue writes it back; for example, an
            // existing DropDownWhere of X becomes "X AND InventoryDTO.IsPhantom = 0 ".
            inventoryColumn.SetFieldValue("DropDownWhere", inventoryColumn.DropDownWhere + " AND InventoryDTO.IsPhantom = 0 ");
            inventoryColumn.SetFieldValue("RefWhere", inventoryColumn.RefWhere + " AND InventoryDTO.IsPhantom = 0 ");

            inventoryColumn = this.VoucherInfo.Tables[1].FindColumn("Inventory_Code");
            inventoryColumn.SetFieldValue("OnRefClicked", "onMultiInventorySelected");

            inventoryColumn.SetFieldValue("DropDownWhere", inventoryColumn.DropDownWhere + " AND InventoryDTO.IsPhantom = 0 ");
            inventoryColumn.SetFieldValue("RefWhere", inventoryColumn.RefWhere + " AND InventoryDTO.IsPhantom = 0 ");

            this.VoucherInfo.SetFieldValue("OnBodyEnterRow", "OnBodyEnterRowHandler");
            this.VoucherInfo.SetFieldValue("OnBodyRowDeleted", "OnBodyRowDeletedHandler");
            this.VoucherInfo.SetFieldValue("OnBodyRowDeleting", "OnBodyRowDeletingHandler");


        }

        protected override void InitAjaxProcess(Dictionary<string, object> data)
        {
            base.InitAjaxProcess(data);
        }

        protected override void InitStaticVoucherTemplate()
        {
            // All four reference controls lose their add and edit buttons and permissions before
            // base.InitStaticVoucherTemplate runs.
            var BalTypeControl = this.VoucherInfo.FindLabelControl("BalType");
            BalTypeControl.SetFieldValue("AllowAdd", false);
            BalTypeControl.SetFieldValue("RefAddButtonVisible", false);
            BalTypeControl.SetFieldValue("AllowEditColumn", false);
            BalTypeControl.SetFieldValue("RefEditButtonVisible", false);

            var BalBarCodeTypeControl = this.VoucherInfo.FindLabelControl("BalBarCodeType");
            BalBarCodeTypeControl.SetFieldValue("AllowAdd", false);
            BalBarCodeTypeControl.SetFieldValue("RefAddButtonVisible", false);
            BalBarCodeTypeControl.SetFieldValue("AllowEditColumn", false);
            BalBarCodeTypeControl.SetFieldValue("RefEditButtonVisible", false);

            var BalUnitControl = this.VoucherInfo.FindLabelControl("BalUnit");
            BalUnitControl.SetFieldValue("AllowAdd", false);
            BalUnitControl.SetFieldValue("RefAddButtonVisible", false);
            BalUnitControl.SetFieldValue("AllowEditColumn", false);
            BalUnitControl.SetFieldValue("RefEditButtonVisible", false);

            var BalPcsUnitControl = this.VoucherInfo.FindLabelControl("BalPcsUnit");
            BalPcsUnitControl.SetFieldValue("AllowAdd", false);
            BalPcsUnitControl.SetFieldValue("RefAddButtonVisible", false);
            BalPcsUnitControl.SetFieldValue("AllowEditColumn", false);
            BalPcsUnitControl.SetFieldValue("RefEditButtonVisible", false);

            base.InitStaticVoucherTemplate();
        }
        /// <summary>
        /// This empty override means the base toolbar-state logic never runs for this page.
        /// </summary>
        protected override void SetToolbarState()
        {


        }

        protected override void Init(ControllerContext context)
        {
            base.Init(context);
            // Runs after base.Init so the base context is set up before AddBalType is handed to
            // ServiceFactory.Async.
            ServiceFactory.Async(new Action(AddBalType));
        }
        protected override void InitTemplateInfo()
        {
            base.InitTemplateInfo();

        }

        /// <summary>
        /// Empty, so no base voucher-state handling runs.
        /// </summary>
        protected override void SetVoucherState()
        {
        }

        /// <summary>
        /// Store and BalType are set read-only, and the base control-state logic is not called.
        /// </summary>
        protected override void SetVoucherControlState()
        {
            this.SetControlState("Store", ControlState.ReadOnly);
            this.SetControlState("BalType", ControlState.ReadOnly);
        }

        protected override void SetRegisterClientObjectParam(Dictionary<string, string> param)
        {
            base.SetRegisterClientObjectParam(param);
        }
        #region Ajaxmethod

        [AjaxMethod]
        public InventoryDTO GetInventoryDTO(object id)
        {
            InventoryDTO invDTO = null;
            IList invList = null;
            int iID = 0;
            // Only an ID that parses as an int reaches the query; null or non-numeric input
            // returns null. Example: id 42 builds the filter InventoryDTO.id = 42.
            if (id != null && int.TryParse(id.ToString(), out iID))
            {
                string strWhere = string.Format("InventoryDTO.id = {0}", id.ToString());
                invList = inventoryServer.FindListNoAuth(strWhere);
                // A result with zero rows or more than one row also yields null, so callers get
                // exactly one match or nothing.
                if (invList.Count == 1)
                {
                    invDTO = invList[0] as InventoryDTO;
                }
            }
            return invDTO;
        }
        #endregion


    }

}
