/*
 * Server side of the logistics piece-wage settle voucher edit page. On setup it loads the page
 * scripts, wires voucher and detail-table events to named client handlers, sends account settings
 * to the client, and narrows customer, inventory and wage-period lookups. The Ajax methods called
 * from the client forward to the voucher service, or to the TMS API service when building a
 * voucher from selected source rows.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Ufida.T.BAP.Web.Base.Attribute;
using Ufida.T.BAP.Web.Base;
using Ufida.T.EAP.Cache.Interface;
using Ufida.T.WL.Interface;
using Ufida.T.EAP.Aop;
using Ufida.T.WL.DTO;
using Ufida.T.SM.Auxiliary.Interface;
using Ufida.T.PBC.UIP;
using Ufida.T.EAP.SystemObject;
using Ufida.T.AA.DTO;
using Ufida.T.AA.Interface;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.SM.AccountInfo.Interface;
using Ufida.T.SM.FunctionEnableSetting.Interface;
using Ufida.T.BAP.Web.Widgets.Button;
using Ufida.T.EAP.DTS.DTO;
using Ufida.T.BAP.Web.Widgets.Tab;
using Ufida.T.BAP.Web.Widgets.LabelControl;
using Ufida.T.BAP.Web.Widgets.SuperGrid;
using Ufida.T.EAP.SystemObject.MelverelGrid;
using Ufida.T.EAP.DTS.Interface;
using Ufida.T.BAP.Base.BillCodingRule;
using Ufida.T.SM.AccountOption.Interface;
using AjaxPro;
using Ufida.T.UIP.Util;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Voucher.Interface;
using Ufida.T.EAP.Query.Util;
using Ufida.T.EAP.Query.Expr;
using Ufida.T.EAP.Query.Data;
using Ufida.T.EAP.DataStruct.Persist;
using Ufida.T.EAP.Query.Service;
using Ufida.T.EAP.Query;
using Ufida.T.EAP.Feature;
using Ufida.T.EAP.Query.Interface;

namespace Ufida.T.WL.UIP
{
    /// <summary>
    /// Names the client-side object that the handler names registered below are resolved against.
    /// </summary>
    [ClientObject("Ufida.T.WL.Client.LogisticsPieceWageSettleVoucherEditController")]
    public class LogisticsPieceWageSettleVoucherEditController : PBCVoucherEditControllerBase<ILogisticsPieceWageSettleVoucher, LogisticsPieceWageSettleVoucherDTO>, IExecuted
    {
        /// <summary>
        /// The module resource script is added before the page script, and both come after the base
        /// scripts.
        /// </summary>
        protected override void ImportJsFile()
        {
            base.ImportJsFile();
            this.AddJsFile("WL/JS/WL-resx.js");
            this.AddJsFile("WL/LogisticsPieceWageSettleVoucher/JS/LogisticsPieceWageSettleVoucherEdit.js");
        }

        /// <summary>
        /// Implements IExecuted with an empty body, so the check passes without doing anything.
        /// </summary>
        public void CheckExecuted()
        {
        }

        /// <summary>
        /// RefSet runs after the base builds the static template, so the WagesPeriodNew label
        /// control can be found.
        /// </summary>
        protected override void InitStaticVoucherTemplate()
        {
            base.InitStaticVoucherTemplate();
            this.RefSet();
        }

        /// <summary>
        /// Each SetFieldValue stores the name of a client function for a voucher event. Tables[0]
        /// and Tables[2] are addressed by position, so adding or reordering template tables changes
        /// which grid gets these handlers.
        /// </summary>
        protected override void RegisterClientEvent()
        {
            base.RegisterClientEvent();
            this.VoucherInfo.SetFieldValue("OnControlDataCheck", "CtlDataCheck");
            this.VoucherInfo.SetFieldValue("OnValueChange", "ValueChangedHandler");
            this.VoucherInfo.SetFieldValue("OnRefChanged", "RefChangedHandler");
            this.VoucherInfo.SetFieldValue("OnBodyValueChange", "BodyValueChangeHandler");
            this.VoucherInfo.SetFieldValue("OnBodyRefChanged", "BodyRefChangedHandler");
            this.VoucherInfo.SetFieldValue("OnBodyRefCboClick", "BodyRefCboClickHandler");
            this.VoucherInfo.SetFieldValue("OnBodyRefClicked", "OnBodyRefClickedHandler");
            this.VoucherInfo.SetFieldValue("OnBodyRefClick", "OnBodyRefClickHandler");
            this.VoucherInfo.SetFieldValue("OnRowAdded", "OnRowAddedHandler");
            this.VoucherInfo.Tables[0].AllowCopyNew = false;
            this.VoucherInfo.Tables[2].SetFieldValue("OnValueChange", "OnDetailBodyValueChangeHandler");
            this.VoucherInfo.Tables[2].SetFieldValue("OnRefChanged", "OnDetailBodyRefChangedHandler");
            this.VoucherInfo.Tables[2].SetFieldValue("OnRefCboClick", "OnDetailBodyRefCboClickHandler");
            this.VoucherInfo.Tables[2].SetFieldValue("OnRefClicked", "OnDetailBodyRefClickedHandler");
            this.VoucherInfo.Tables[2].SetFieldValue("OnRefClick", "OnDetailBodyRefClickHandler");
            this.VoucherInfo.Tables[2].SetFieldValue("OnEnterRow", "OnDetailBodyRowEnterHandler");
            this.VoucherInfo.Tables[2].SetFieldValue("onRowDeleting", "onDetailBodyRowDeletingHandler");
            this.VoucherInfo.Tables[2].SetFieldValue("OnRowDeleted", "OnDetailBodyRowDeletedHandler");
            this.VoucherInfo.Tables[2].SetFieldValue("OnRowCopied", "OnDetailBodyRowCopiedHandler");
            // Copy-new on the third table is turned off only when the WLVoucherSourceType account
            // setting is "02".
            AccInformationDTO accInfo = (ServiceFactory.getService() as IFunctionEnable).GetAccountInfo(string.Empty, "WLVoucherSourceType");
            this.VoucherInfo.Tables[2].AllowCopyNew = accInfo.Value == "02" ? false : true;
            Ufida.T.EAP.SystemObject.TableInfo DetailTableInfo;
            // The table found by VoucherDetailName gets its own row-added, row-deleted and
            // row-copied handlers.
            DetailTableInfo = this.VoucherInfo.FindTable(VoucherDetailName);
            DetailTableInfo.SetFieldValue("OnRowAdded", "OnRowAddedHandler");
            DetailTableInfo.SetFieldValue("OnRowDeleted", "OnBodyRowDeletedHandler");
            DetailTableInfo.SetFieldValue("OnRowCopied", "OnRowCopiedHandler");
        }

        protected override void SetRegisterClientObjectParam(Dictionary<string, string> param)
        {
            base.SetRegisterClientObjectParam(param);
            // isCanInput is true when the voucher source type is 01 or 03. Both flags reach the
            // client as "True" or "False" through bool.ToString.
            param.Add("isCanInput", (WLHelper.GetAccInfo("WA", "WLVoucherSourceType").Equals("01") || WLHelper.GetAccInfo("WA", "WLVoucherSourceType").Equals("03")).ToString());
            param.Add("WLAloneUseLabourPrice", WLHelper.GetAccInfo("WA", "WLAloneUseLabourPrice").Equals("01").ToString());
        }

        protected override void LoadRef()
        {
            base.LoadRef();
            // The customer lookup allows only enabled partners of type 211 or 228. The inventory
            // lookup allows only enabled inventories flagged for piece-wage settlement. Both
            // filters are added to the code and name columns of the third table.
            string customerRef = " (disabled=0 and PartnerType in ( N'211', N'228'))";
            this.SetTableInfoColumnWhere(this.VoucherInfo.Tables[2], "Customer", customerRef, customerRef);
            this.SetTableInfoColumnWhere(this.VoucherInfo.Tables[2], "CustomerCode", customerRef, customerRef);
            string invRef = " (IsUseSettlePieceWage=1 and  [disabled]=0)";
            this.SetTableInfoColumnWhere(this.VoucherInfo.Tables[2], "Inventory", invRef, invRef);
            this.SetTableInfoColumnWhere(this.VoucherInfo.Tables[2], "InventoryCode", invRef, invRef);
        }

        /// <summary>
        /// Adds a filter to a column's drop-down and reference where-text. A null table or unknown
        /// column does nothing, and a null argument leaves that filter alone. Existing non-blank
        /// text is joined with " and ", so "disabled=0" becomes "disabled=0 and
        /// (IsUseSettlePieceWage=1 ...)".
        /// </summary>
        public void SetTableInfoColumnWhere(Ufida.T.EAP.SystemObject.TableInfo table, string field, string dropDownWhere, string refWhere)
        {
            if (table == null)
            {
                return;
            }
            Ufida.T.EAP.SystemObject.TableColumnInfo columnInfo = table.FindColumn(field);
            if (columnInfo != null)
            {
                if (dropDownWhere != null)
                {
                    if (!string.IsNullOrWhiteSpace(columnInfo.DropDownWhere))
                    {
                        columnInfo.DropDownWhere = columnInfo.DropDownWhere + " and ";
                    }
                    columnInfo.DropDownWhere = columnInfo.DropDownWhere + dropDownWhere;
                }
                if (refWhere != null)
                {
                    if (!string.IsNullOrWhiteSpace(columnInfo.RefWhere))
                    {
                        columnInfo.RefWhere = columnInfo.RefWhere + " and ";
                    }
                    columnInfo.RefWhere = columnInfo.RefWhere + refWhere;
                }
            }
        }

        /// <summary>
        /// Builds onto the current voucher from selected source detail IDs. The data is split on
        /// '#' with empty parts dropped, and the first part is discarded. For example, "x#11#12"
        /// passes ["11","12"] to the TMS service.
        /// </summary>
        public override LogisticsPieceWageSettleVoucherDTO SelectVoucher(string action, string data)
        {
            LogisticsPieceWageSettleVoucherDTO dto = this.CurrentDTO;
            List<string> mainIdList = new List<string>();

            foreach (string val in data.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries))
            {
                mainIdList.Add(val);
            }
            mainIdList.RemoveAt(0);

            if (mainIdList.Count > 0)
            {
                this.tmsApiService.ConvertFromTmsSourceDataDetailIds(dto, mainIdList);
            }

            return dto;
        }

        /// <summary>
        /// Limits the wage-period drop-down to the codes from WLHelper.GetWagesPeriods by appending
        /// a "Code in (...)" clause to its filter.
        /// </summary>
        private void RefSet()
        {
            Ufida.T.EAP.SystemObject.LabelControlInfo WagesPeriodInfo = this.VoucherInfo.FindLabelControl("WagesPeriodNew");
            if (WagesPeriodInfo != null)
            {

                WagesPeriodInfo.DropDownWhere += " Code in (" + WLHelper.GetWagesPeriods() + ")  ";
            }
        }

        /// <summary>
        /// The Ajax methods from here down forward their arguments to the voucher service and
        /// return its answer to the client.
        /// </summary>
        [AjaxMethod]
        public Dictionary<string, object> CanReGetLabourPrice(object id)
        {
            return this.service.CanReGetLabourPrice(id);
        }

        /// <summary>
        /// On success the client gets the same detail list back with the service's message, so any
        /// prices the service filled in travel with it. On failure only the flag and message are
        /// returned.
        /// </summary>
        [AjaxMethod]
        public object GetLabourPrice(List<LogisticsPieceWageSettleVoucherDataDetailDTO> dataDetailDTO)
        {
            string msg = string.Empty;
            if (this.service.GetLabourPrice(dataDetailDTO, ref msg))
            {
                return new { Flag = true, Msg = msg, DataDetailDTO = dataDetailDTO };
            }
            else
            {
                return new { Flag = false, Msg = msg };
            }
        }

        [AjaxMethod]
        public InventoryDTO GetInventoryUnit(object id)
        {
            return this.service.GetInventoryUnit(id);
        }

        [AjaxMethod]
        public DepartmentDTO GetPersonDepartment(object id)
        {
            return this.service.GetPersonDepartment(id);
        }

        [AjaxMethod]
        public PartnerDTO GetPartnerDTO(object id)
        {
            return this.service.GetPartnerDTO(id);
        }

        /// <summary>
        /// Returns true only when the WL_GetPriceSchemeType option in group WA is "01".
        /// </summary>
        [AjaxMethod]
        public bool CheckNeedSaveCheck()
        {
            if ((ServiceFactory.getService() as IAccountOptionService).GetAccountInfo("WA", "WL_GetPriceSchemeType").Value == "01")
            {
                return true;
            }
            return false;
        }
        #region 变量定义
        /// <summary>
        /// Both services are fetched from the service factory when the controller is constructed.
        /// </summary>
        private ICacheService cacheService = ServiceFactory.getService() as ICacheService;

        private ITMSApiService tmsApiService = ServiceFactory.getService() as ITMSApiService;        
        #endregion
    }
}
