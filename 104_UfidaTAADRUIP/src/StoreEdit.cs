/*
 * Server-side controller for the store card page. It extends the generic base-info card controller
 * for IStore and StoreDTO, and adds the page's scripts, client event handler names, reference
 * filters and detail-table layout. Field and table visibility depends on account options and on
 * the current user's marketing organ. ExecuteAjaxAction wraps the base handling of Save and Load:
 * new stores may get two default BusinessOpenDetails rows, and modified stores go through the
 * checks in Update and are then reloaded or navigated per PostSaveAction. The [AjaxMethod] members
 * are lookups the client script calls, mostly forwarding to IStore or reading options through
 * GetAccinformation.
 */
using AjaxPro;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Text.RegularExpressions;
using Ufida.T.AA.DR.DTO;
using Ufida.T.AA.DR.Interface;
using Ufida.T.AA.DTO;
using Ufida.T.AA.Interface;
using Ufida.T.AA.UIP.Util;

using Ufida.T.BAP.Web;
using Ufida.T.BAP.Web.BaseInfo.Card;
using Ufida.T.BAP.Web.Base;
using Ufida.T.BAP.Web.Base.Attribute;
using Ufida.T.BAP.Web.Base.AjaxAction;
using Ufida.T.BAP.Web.Voucher;
using Ufida.T.BAP.Base;

using Ufida.T.EAP.Aop;
using Ufida.T.EAP.CommonInterface.SystemManagement;
using Ufida.T.EAP.Core;
using Ufida.T.EAP.DataStruct.Context;
// using Ufida.T.EAP.DTO.Interface; nothing here uses it, and in the one-assembly build that namespace would hide the class Ufida.T.EAP.Domains.DTO
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.EAP.QueryExt.DTO;
using Ufida.T.EAP.Report;
using Ufida.T.EAP.SearchControl;
using Ufida.T.EAP.SearchControl.BaseUtil;
using Ufida.T.EAP.SearchControl.DTO;
using Ufida.T.EAP.SearchControl.Dialog;
using Ufida.T.EAP.SearchControl.Util;
using Ufida.T.EAP.Sqlstd;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.SystemObject.DataBinder;
using Ufida.T.EAP.SystemObject.Function;
using Ufida.T.EAP.SystemObject.KeyWord;
using Ufida.T.EAP.SystemObject.MenuItem;
using Ufida.T.EAP.SystemObject.MelverelGrid;
using Ufida.T.EAP.SystemObject.Window;
using Ufida.T.EAP.Util;
using Ufida.T.EAP.Voucher.WebComponent.Component;

using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.SM.AccountOption.Interface;
using Ufida.T.SM.Interface;

using Ufida.T.Schedule.UIP;
using System.Web.SessionState;
using Ufida.T.EAP.Portal;
using System.Linq.Expressions;
using Ufida.T.UIP.Util;
using Ufida.T.UIP.Web.Module;
using Ufida.T.EAP.Util.Security;
using System.Web.Script.Serialization;
using Ufida.T.BAP.Web.ApplicationCenter;
using Ufida.T.SCM.Base;
using Ufida.T.EAP.Privilege;
using Ufida.T.EAP.Log;

namespace Ufida.T.AA.DR.UIP
{
    /// <summary>
    /// The controller is registered on the page under the client object name given in this
    /// attribute.
    /// </summary>
    [ClientObject("Ufida.T.AA.DR.Client.StoreEdit")]
    public class StoreEdit : BaseInfoCardController<IStore, StoreDTO>
    {
        /// <summary>
        /// Service proxies are fetched once, when the controller instance is constructed. The `as`
        /// cast leaves a field null if the returned object does not implement that interface.
        /// </summary>
        private IBankAccountService iBankAccountService = ServiceFactory.getService() as IBankAccountService;
        private ICurrencyService iCurrencyService = ServiceFactory.getService() as ICurrencyService;
        private IStore iStoreService = ServiceFactory.getService() as IStore;
        private IEnumService enumService = ServiceFactory.getService() as IEnumService;

        /// <summary>
        /// 添加自己的js资源文件
        /// </summary>
        protected override void ImportJsFile()
        {
            // The base scripts are added first, then the resource script, then the store card
            // script, in that order.
            base.ImportJsFile();
            AddJsFile("BaseInfo/DR/Js/AADR-resx.js");
            AddJsFile("BaseInfo/DR/Store/Js/StoreCard.js");
        }

        protected override void BeforeProcessEnd()
        {
            base.BeforeProcessEnd();
            // Under SCMOption.MeiTuan three footer labels are blanked after base processing.
            // SetWebControlsText ignores names it cannot find, so a template without these labels
            // does not fail.
            if (SCMOption.MeiTuan)
            {
                SetWebControlsText("TabFoot1_Label1", string.Empty);
                SetWebControlsText("TabFoot1_Label2", string.Empty);
                SetWebControlsText("TabFoot1_Label4", string.Empty);
            }
        }

        /// <summary>
        /// 控制器ajax action执行方法
        /// </summary>
        /// <param name="ctx"></param>
        protected override void ExecuteAjaxAction(AjaxActionContext ctx)
        {
            // Only a Save of a Modified record returns early. A Save of an Added record falls
            // through to base.ExecuteAjaxAction, carrying any rows added to the same DTO object
            // held in ctx.RequestData.
            if (Action == "Save")
            {
                // RequestData must be a dictionary holding a StoreDTO under "dto". The `as` cast
                // yields null for any other type.
                var dto = ((Dictionary<string, object>)ctx.RequestData)["dto"] as StoreDTO;

                if (dto.Status == Ufida.T.EAP.Domains.DTOStatus.Added)
                {
                    // For a new store the check is called with true as its first argument. The
                    // second argument is whether the text of IdmarketingOrgan equals "1", ignoring
                    // case.
                    if (SCMOption.MeiTuan)
                    {
                        //不允许新增专柜
                        iStoreService.ValidMeituanStoreAuth(true, dto.IdmarketingOrgan.ToString().Equals("1", StringComparison.CurrentCultureIgnoreCase));
                    }
                    // Default rows are added only when ECommerce is enabled and the client sent no
                    // BusinessOpenDetails, so rows the client already sent are kept as sent. The
                    // two rows get codes "0000" and "0001", in that order.
                    if (IsEnableECommerce() && dto.BusinessOpenDetails.Count == 0)
                    {
                        StoreBusinessOpenDTO meituanItem = new StoreBusinessOpenDTO();
                        meituanItem.Status = Ufida.T.EAP.Domains.DTOStatus.Added;
                        meituanItem.Name = "美团外卖";
                        // Type comes from an enum item looked up by fixed ID. Each row is marked
                        // Added so it is saved together with the new store.
                        meituanItem.Type = enumService.getEnumItem("56369");
                        meituanItem.State = "开通";
                        meituanItem.Unbind = "解绑";
                        meituanItem.Code = "0000";
                        dto.BusinessOpenDetails.Add(meituanItem);

                        StoreBusinessOpenDTO elemeItem = new StoreBusinessOpenDTO();
                        elemeItem.Status = Ufida.T.EAP.Domains.DTOStatus.Added;
                        elemeItem.Name = "饿了么";
                        elemeItem.Type = enumService.getEnumItem("56992");
                        elemeItem.State = "开通";
                        // Unlike the first row, this row leaves Unbind empty.
                        elemeItem.Unbind = "";
                        elemeItem.Code = "0001";
                        dto.BusinessOpenDetails.Add(elemeItem);
                    }
                }

                if (dto.Status == Ufida.T.EAP.Domains.DTOStatus.Modified)
                {
                    // The stored record is read before Update, so its Disabled flag, marketing
                    // organ and business type can stand in for values the client left null.
                    var dbDTO = iStoreService.FindByIdWithOutDetail(dto.ID);
                    //不允许修改成禁用
                    if (SCMOption.MeiTuan && !dto.Disabled)
                    {
                        // The posted marketing organ wins, and the stored one is used only when
                        // the posted one is null. For example, posted null and stored 1 leads to a
                        // check for organ "1".
                        var muchUOrgan = dto.IdmarketingOrgan ?? dbDTO.IdmarketingOrgan;
                        if (muchUOrgan != null)
                        {
                            var storeDisabled = false;
                            // storeDisabled is true only when the stored record was disabled.
                            // Re-enabling a disabled store is therefore checked with true, while
                            // editing an already enabled store passes false.
                            if (dbDTO.Disabled)
                            {
                                storeDisabled = true;
                            }
                            iStoreService.ValidMeituanStoreAuth(storeDisabled, muchUOrgan.ToString().Equals("1", StringComparison.CurrentCultureIgnoreCase));
                        }
                    }
                    // The tip is set before Update runs. If Update throws, the method exits before
                    // the card is reloaded or put into browse state.
                    ActionFinishTip = GetGlobalResourceObject("AADR", "AADR_Store_00001").ToString();
                    //update
                    Update(dto);
                    // savedDTO keeps the posted DTO because dto is reassigned below to whatever
                    // record the card shows next. The archive sync further down reads its
                    // BusinessType and AliName.
                    var savedDTO = dto;

                    // PrevPage, NextPage, FirstPage and LastPage navigate starting from the saved
                    // record. Any other value, or no value, reloads the saved record by ID, so the
                    // client sees the stored values.
                    string postSaveAction = ((Dictionary<string, object>)ctx.RequestData)["PostSaveAction"] as string;
                    if (!string.IsNullOrEmpty(postSaveAction))
                    {
                        if (postSaveAction == "PrevPage")
                        {
                            dto = FindPrev(dto);
                        }
                        else if (postSaveAction == "NextPage")
                        {
                            dto = FindNext(dto);
                        }
                        else if (postSaveAction == "FirstPage")
                        {
                            dto = FindFirst(dto);
                        }
                        else if (postSaveAction == "LastPage")
                        {
                            dto = FindLast(dto);
                        }
                        else
                        {
                            dto = FindById(dto.ID);
                        }
                    }
                    else
                    {
                        dto = FindById(dto.ID);
                    }
                    // The chosen record becomes the current DTO and the card switches to browse
                    // mode. The return below keeps base.ExecuteAjaxAction from being reached for a
                    // modified save.
                    SetDTO(dto);
                    State = CommonVoucherState.Browse;

                    // Uses the business type of the saved DTO, and falls back to the stored
                    // value. The archive sync runs only for that one type ID and only after the
                    // update has succeeded.
                    var businessType = savedDTO.BusinessType ?? dbDTO.BusinessType;
                    if (businessType != null && businessType.Id.Equals("57547", StringComparison.CurrentCultureIgnoreCase))
                    {
                        var syncArchiveService = ServiceFactory.getService() as ISyncDataCommonService;
                        syncArchiveService.NewSingleArchiveSyncTableAllSolution(savedDTO.AliName);
                    }

                    return;
                }
            }
            // For a Load with an ID and ECommerce enabled, BuildStoreBusinessData runs before
            // base.ExecuteAjaxAction handles the Load.
            if (Action == "Load")
            {
                if (((Dictionary<string, object>)ctx.RequestData).ContainsKey("ID"))
                {
                    // Convert.ToString turns a null ID value into an empty string rather than
                    // throwing.
                    string id = Convert.ToString(((Dictionary<string, object>)ctx.RequestData)["ID"]);
                    if (IsEnableECommerce())
                    {
                        var service = ServiceFactory.getService() as IStore;
                        service.BuildStoreBusinessData(id);
                    }
                }
            }
            // Every action reaches the base handler except a Save of a Modified record. This
            // includes a Save of an Added store.
            base.ExecuteAjaxAction(ctx);
            if (Action == "Load")
            {
                // A Load without an ID is treated as a new card. After the base handler runs,
                // CurrentDTO.BusinessType is set to one of two enum items depending on
                // SCMOption.MeiTuan. A Load with an ID keeps the stored type.
                if (!((Dictionary<string, object>)ctx.RequestData).ContainsKey("ID"))
                {
                    if (SCMOption.MeiTuan)
                    {
                        CurrentDTO.BusinessType = enumService.getEnumItem("57548"); //美团门店
                    }
                    else
                    {
                        CurrentDTO.BusinessType = enumService.getEnumItem("57547"); //门店
                    }
                }
            }
        }
        /// <summary>
        /// Stores with a stored MeiTuan auth token cannot be changed to either of two store type
        /// IDs, and cannot be disabled. Stores without a token go straight to base.Update. Throwing
        /// here means base.Update is never called for a rejected change.
        /// </summary>
        public override void Update(StoreDTO dto)
        {
            var service = ServiceFactory.getService() as IStore;
            // The token is looked up by the DTO's ID as text. A null or empty token skips both
            // checks.
            var idMeiTuanAppAuthToken = service.GetMeiTuanAppAuthTokenByStoreId(Convert.ToString(dto.ID));
            if (!string.IsNullOrEmpty(idMeiTuanAppAuthToken))
            {
                if (dto.StoreType != null)
                {
                    // Both IDs raise the same error. A null StoreType passes this check.
                    if (dto.StoreType.Id == "1613" || dto.StoreType.Id == "57473")
                    {
                        throw new Exception("已开通美团门店，不允许修改为专柜类型的门店，请先解绑门店！");
                    }
                }

                if (dto.Disabled)
                {
                    throw new Exception("请先解除与线上店铺的绑定！");
                }
            }
            base.Update(dto);
        }
        protected override void LoadRef()
        {
            // Filters are appended with += after base.LoadRef, so they extend whatever conditions
            // the base already set. Each drop-down filter is paired with the same RefWhere filter,
            // except StoreType.
            base.LoadRef();
            // Customer and SettlementCustomer are limited to partners whose PartnerType is
            // Customer or SupplierAndCustomer. The enum values enter the SQL text through their
            // ToString.
            var where = @" and (PartnerDTO.PartnerType = '" + PartnerTypeEnum.Customer + "' or PartnerDTO.PartnerType = '" + PartnerTypeEnum.SupplierAndCustomer + "' )";
            VoucherInfo.FindLabelControl("Customer").DropDownWhere += where;
            VoucherInfo.FindLabelControl("Customer").RefWhere += where;
            // BankAccount and ElemeBankAccount both exclude VirtualPay accounts, in the drop-down
            // and in the reference dialog alike.
            VoucherInfo.FindLabelControl("BankAccount").DropDownWhere += " and VirtualPay!=1";
            VoucherInfo.FindLabelControl("BankAccount").RefWhere += " and VirtualPay!=1";
            VoucherInfo.FindLabelControl("ElemeBankAccount").DropDownWhere += " and VirtualPay!=1";
            VoucherInfo.FindLabelControl("ElemeBankAccount").RefWhere += " and VirtualPay!=1";
            VoucherInfo.FindLabelControl("SettlementCustomer").DropDownWhere += where;
            VoucherInfo.FindLabelControl("SettlementCustomer").RefWhere += where;
            // Only warehouses with hasPosition 0 and UnAccounted 0 are offered. isnull makes a
            // null UnAccounted count as 0.
            VoucherInfo.FindLabelControl("Warehouse").DropDownWhere += " and hasPosition = 0 and isnull(UnAccounted,0)=0 ";
            VoucherInfo.FindLabelControl("Warehouse").RefWhere += " and hasPosition = 0 and isnull(UnAccounted,0)=0 ";
            //如果进入的是营销组织，则可以选择门店类型为供应商门店的4选项
            if (SCMOption.IsMarketingOrgan())//营销组织
            {
                // Marketing organs may choose store type codes 01, 02, 04 and 05, while others get
                // only 01 and 02. Only DropDownWhere is filtered for StoreType.
                VoucherInfo.FindLabelControl("StoreType").DropDownWhere += " " + @" Code in ('01','02','04','05') ";
            }
            else
            {
                VoucherInfo.FindLabelControl("StoreType").DropDownWhere += " " + @" Code in ('01','02') ";
            }
            VoucherInfo.FindTable("StorageSettleStyleDetails").FindColumn("StorageBankAccount").DropDownWhere += " and [Currency].isNative=1 and VirtualPay!=1  ";//仓储挂账方式必须引用占位符组合
            // In the storage settle table, settlement styles exclude VirtualPay ones and code 94,
            // in both the code column and the name column.
            VoucherInfo.FindTable("StorageSettleStyleDetails").FindColumn("StorageSettleStyle_Code").DropDownWhere += " and VirtualPay!=1 and Code!='94'";
            VoucherInfo.FindTable("StorageSettleStyleDetails").FindColumn("StorageSettleStyle").DropDownWhere += " and VirtualPay!=1 and Code!='94'";
        }

        protected override void RegisterClientEvent()
        {
            base.RegisterClientEvent();
            // Handlers are named by plain strings. Renaming a function in the client script
            // requires the matching name to change here too.
            VoucherInfo.OnRefChanged = "OnRefChangedHandler";
            VoucherInfo.OnRefClick = "OnRefClickHandler";
            VoucherInfo.OnValueChange = "OnValueChangeHandler";
            VoucherInfo.SetFieldValue("OnBodyRefChanged", "OnBodyRefChangedHandler");
            VoucherInfo.SetFieldValue("OnBodyValueChange", "OnBodyValueChangeHandler");
            VoucherInfo.SetFieldValue("OnBodyRefClick", "OnBodyRefClickHandler");
            VoucherInfo.SetFieldValue("OnBodyRefCboClick", "OnBodyRefCboClickHandler");
            VoucherInfo.SetFieldValue("OnBodyTabClick", "OnBodyTabClickHandler");
            VoucherInfo.SetFieldValue("OnBodyEnterRow", "OnBodyEnterRowHandler");
            VoucherInfo.SetFieldValue("OnBodyRowDeleted", "OnBodyRowDeletedHandler"); //删除行后的事件
            VoucherInfo.SetFieldValue("OnBodyRowDeleting", "OnBodyRowDeletingHandler"); //删除行前的事件
            // RoundStoreDetails gives its code column and its name column the same clicked
            // handler. The Cancel column in POSDetails gets a client click handler.
            VoucherInfo.FindTable("RoundStoreDetails").FindColumn("RoundStore_Code").SetFieldValue("OnRefClicked", "OnBodyRefClickedHandler");
            VoucherInfo.FindTable("RoundStoreDetails").FindColumn("RoundStore").SetFieldValue("OnRefClicked", "OnBodyRefClickedHandler");
            VoucherInfo.FindTable("POSDetails").FindColumn("Cancel").SetFieldValue("OnClientClick", "OnClientClickHandler");
        }

        protected override void InitAjaxProcess(Dictionary<string, object> data)
        {
            // InitArgument is resolved through GetEndNode from NodeValue, or from
            // CurrentTreeSelectNodeValue when NodeValue is absent. All of this is done before
            // base.InitAjaxProcess is called.
            if (data.ContainsKey("NodeValue"))
            {
                InitArgument = CurrentService.GetEndNode(data["NodeValue"].ToString());
            }
            else if (data.ContainsKey("CurrentTreeSelectNodeValue"))
            {
                InitArgument = CurrentService.GetEndNode(data["CurrentTreeSelectNodeValue"].ToString());
            }
            // An Action=RefAdd parameter in the raw URL overrides either node value with "refAdd".
            // For example, "...?Action=RefAdd&x=1" gives type "RefAdd".
            var type = GetRefAddString(RawUrl);
            if (!string.IsNullOrEmpty(type) && type == "RefAdd")
            {
                InitArgument = "refAdd";
            }
            base.InitAjaxProcess(data);
        }
        protected override void InitStaticVoucherTemplate()
        {
            base.InitStaticVoucherTemplate();
            // Six detail tables get the same layout: no assist bar, no copy-new and a fixed height
            // of 165.
            VoucherInfo.FindTable("SettleStyleDetails").SetFieldValue("ShowAssistBar", false);
            VoucherInfo.FindTable("StorageSettleStyleDetails").SetFieldValue("ShowAssistBar", false);
            VoucherInfo.FindTable("POSDetails").SetFieldValue("ShowAssistBar", false);
            VoucherInfo.FindTable("CashShieldDetails").SetFieldValue("ShowAssistBar", false);
            VoucherInfo.FindTable("ShiftDetails").SetFieldValue("ShowAssistBar", false);
            VoucherInfo.FindTable("RoundStoreDetails").SetFieldValue("ShowAssistBar", false);

            VoucherInfo.FindTable("SettleStyleDetails").AllowCopyNew = false;
            VoucherInfo.FindTable("StorageSettleStyleDetails").AllowCopyNew = false;
            VoucherInfo.FindTable("POSDetails").AllowCopyNew = false;
            VoucherInfo.FindTable("CashShieldDetails").AllowCopyNew = false;
            VoucherInfo.FindTable("ShiftDetails").AllowCopyNew = false;
            VoucherInfo.FindTable("RoundStoreDetails").AllowCopyNew = false;

            VoucherInfo.FindTable("SettleStyleDetails").SetFieldValue("TableFixedHeight", 165);
            VoucherInfo.FindTable("StorageSettleStyleDetails").SetFieldValue("TableFixedHeight", 165);
            VoucherInfo.FindTable("POSDetails").SetFieldValue("TableFixedHeight", 165);
            VoucherInfo.FindTable("CashShieldDetails").SetFieldValue("TableFixedHeight", 165);
            VoucherInfo.FindTable("ShiftDetails").SetFieldValue("TableFixedHeight", 165);
            VoucherInfo.FindTable("RoundStoreDetails").SetFieldValue("TableFixedHeight", 165);

            // POSDetails additionally shows 7 empty rows.
            VoucherInfo.FindTable("POSDetails").SetFieldValue("EmptyRowCount", 7);

            // BusinessOpenDetails only gets the height and 4 empty rows. Its assist bar and
            // copy-new settings stay as the base left them.
            VoucherInfo.FindTable("BusinessOpenDetails").SetFieldValue("TableFixedHeight", 165);

            VoucherInfo.FindTable("BusinessOpenDetails").SetFieldValue("EmptyRowCount", 4);
        }

        #region 设置标准单据模板工具栏

        /// <summary>
        /// The empty body means the base toolbar-state logic does not run for this card.
        /// </summary>
        protected override void SetToolbarState()
        {
        }

        #endregion

        protected override void Init(ControllerContext context)
        {
            // BranchDistributionWay visibility is set only when App_lanmeria_SmartReplenish is
            // "1". Otherwise the field setting is left unchanged.
            base.Init(context);
            //服装行业
            IAccountOptionService accountOptionService = ServiceFactory.getService() as IAccountOptionService;
            // The result is dereferenced without a null check, so this option record must exist.
            AccInformationDTO accInformationDTO = accountOptionService.GetAccountInfo("APP", "App_lanmeria_SmartReplenish");
            bool bodyCode = false;
            if (accInformationDTO.Value == "1")
            {
                bodyCode = true;
            }
            if (bodyCode)
            {
                IUserService userService = (IUserService)ServiceFactory.getService();
                var userdto = userService.GetCurrentUser();
                var voucherService = ServiceFactory.getService() as IVoucherService;

                // The field is shown only when the user's marketing organ ID, as text, equals "1".
                // In either case the Store voucher template is reset afterwards.
                if (userdto.IdMarketingOrgan.ToString().Equals("1", StringComparison.InvariantCultureIgnoreCase))//总部登录
                    voucherService.SetShowSysField("Store", "BranchDistributionWay", true);

                else
                    voucherService.SetShowSysField("Store", "BranchDistributionWay", false);

                Ufida.T.EAP.WebController.VoucherHelper.ResetVoucher("Store");
            }
        }

        protected override void InitTemplateInfo()
        {
            // A default sort by store code is appended unless SearchSql already contains "order
            // by" in any letter case. This must happen before base.InitTemplateInfo is called.
            if (!SearchSql.ToLower().Contains("order by"))
            {
                SearchSql += " order by StoreDTO.Code asc";
            }
            base.InitTemplateInfo();
        }

        protected override void SetVoucherControlState()
        {
            var dto = CurrentDTO;
            // A missing store type is handled like codes 01 and 04. IsDeductionForePost is hidden,
            // and SettlementCustomer is disabled when the customer is a SellCustomer. Any other
            // code shows IsDeductionForePost and leaves SettlementCustomer alone.
            if (dto.StoreType == null || dto.StoreType.Code == "01" || dto.StoreType.Code == "04")
            {
                VoucherInfo.FindLabelControl("IsDeductionForePost").Visible = false;
                if (dto.Customer != null && dto.Customer.SellCustomer)
                {
                    SetControlState("SettlementCustomer", ControlState.Disable);
                }
            }
            else
            {
                VoucherInfo.FindLabelControl("IsDeductionForePost").Visible = true;
            }
            ////判断pos收银机录入功能是否显示
            IUserService userService = (IUserService)ServiceFactory.getService();
            IAccountOptionService accountOptionService = ServiceFactory.getService() as IAccountOptionService;
            var user = userService.GetCurrentUser();
            // The user ID is the identity checked for the Cancel right on function AA1065.
            var voucherIdentity = base.UserInfo.UserID;
            IHoldFunctionAuthService accountCheckService = ServiceFactory.getService() as IHoldFunctionAuthService;

            //out代表转账账套，作废收银机按照编码还是实体idmapper
            if (GetSystemOption.IsCurrentAccountTransfer() ||!accountCheckService.IsHasAuth(voucherIdentity, "AA1065", "Cancel"))
            {
                // Cancel is shown only when the account is not a transferred one and the user
                // holds that right.
                VoucherInfo.FindTable("POSDetails").FindColumn("Cancel").Visible = false;
            }
            else
            {
                VoucherInfo.FindTable("POSDetails").FindColumn("Cancel").Visible = true;
            }

            //储值卡小程序
            AccInformationDTO accInformationDTO = accountOptionService.GetAccountInfo("APP", "APP_Lanmeria_Franchise");
            AccInformationDTO accInformationDTOMemberMode = accountOptionService.GetAccountInfo("RE", "MemberManagementMode");
            if (accInformationDTO.Value == "1" && accInformationDTOMemberMode.Value == "0")
            {
                VoucherInfo.FindTable("StorageSettleStyleDetails").Visible =
                    user.IdMarketingOrgan.ToString().Equals("1", StringComparison.InvariantCultureIgnoreCase) && dto.StoreType != null && (dto.StoreType.Id == "1612" || dto.StoreType.Id == "57472");
                return;
            }
            if (dto.StoreType != null && (dto.StoreType.Id == "1612" || dto.StoreType.Id == "57472"))
                VoucherInfo.FindTable("StorageSettleStyleDetails").Visible = true;
            else
                VoucherInfo.FindTable("StorageSettleStyleDetails").Visible = false;
        }

        private void SetWebControlsText(string controlName, string text)
        {
            // The first control whose Name matches, ignoring case, has its text set. Unknown names
            // are ignored.
            var label = VoucherInfo.WebControls.FirstOrDefault(ctl => ctl.Name.Equals(controlName, StringComparison.InvariantCultureIgnoreCase));
            if (label != null)
            {
                label.Text = text;
            }
        }

        #region ajax调用
        /// <summary>
        /// Returns the option's Value, or an empty string when no record exists. The callers below
        /// treat empty as not set.
        /// </summary>
        [AjaxMethod]
        public string GetAccinformation(string sysID, string name)
        {
            IAccountOptionService service = ServiceFactory.getService() as IAccountOptionService;
            var accInformationDTO = service.GetAccountInfo(sysID, name);
            if (accInformationDTO != null)
            {
                return accInformationDTO.Value;
            }
            return string.Empty;
        }

        [AjaxMethod]
        public object BusinessMeiTuanOpenPreHandler(string idStore)
        {
            var service = ServiceFactory.getService() as IStore;
            // The service result is returned to the client unchanged.
            return service.BusinessMeiTuanOpenPreHandler(idStore);
        }

        [AjaxMethod]
        public object BusinessElemeOpenPreHandler(string idStore)
        {
            var service = ServiceFactory.getService() as IStore;
            // The service result is returned to the client unchanged.
            return service.BusinessElemeOpenPreHandler(idStore);
        }

        [AjaxMethod]
        public bool IsOpenCloud()
        {
            // The account is found by the current user's account number. The result is true only
            // when CloudOrganizationID is non-empty and OpenCloudAppState equals 1.
            bool openCloud = false;
            string accountNum = base.UserInfo.AccountNum;
            IAccount account = ServiceFactory.getService() as IAccount;
            AccountStruct dto = account.GetAccountByAccNum(accountNum);
            if (!string.IsNullOrEmpty(dto.CloudOrganizationID) && dto.OpenCloudAppState == 1)
            {
                openCloud = true;
            }
            return openCloud;
        }

        [AjaxMethod]
        public bool IsEnableECommerce()
        {
            bool enableECommerce = false;
            // Only the exact string "1" for RE/ECommerce enables this; empty, missing or any other
            // value gives false. ExecuteAjaxAction also calls this during Save and Load.
            string meiTuanProp = GetAccinformation("RE", "ECommerce");
            if (!string.IsNullOrEmpty(meiTuanProp) && meiTuanProp.Equals("1"))
            {
                enableECommerce = true;
            }
            return enableECommerce;
        }

        [AjaxMethod]
        public bool IsSetMainPOS(string idStore)
        {
            var result = false;
            var service = ServiceFactory.getService() as IStore;
            // The full store is loaded with its POSDetails. The result is true when at least one
            // POS row has IsMain set. A missing store or a null list gives false.
            var fullStore = service.FindById(idStore);
            if (fullStore != null && fullStore.POSDetails != null)
            {
                int MainPOSQty = fullStore.POSDetails.Count(t => t.IsMain);
                if (MainPOSQty > 0)
                {
                    result = true;
                }
            }
            return result;
        }

        [AjaxMethod]
        public bool IsOpenMeiTuanStore(string idStore)
        {
            var result = false;
            var service = ServiceFactory.getService() as IStore;
            // A store counts as bound when a non-empty token is stored for its ID.
            var idMeiTuanAppAuthToken = service.GetMeiTuanAppAuthTokenByStoreId(idStore);
            if (!string.IsNullOrEmpty(idMeiTuanAppAuthToken))
            {
                result = true;
            }
            return result;
        }

        [AjaxMethod]
        public bool IsOpenElemeStore(string idStore)
        {
            var result = false;
            var service = ServiceFactory.getService() as IStore;
            // The same rule as IsOpenMeiTuanStore, applied to the stored refresh token.
            var idElemeRefreshToken = service.GetElemeRefreshTokenByStoreId(idStore);
            if (!string.IsNullOrEmpty(idElemeRefreshToken))
            {
                result = true;
            }
            return result;
        }

        [AjaxMethod]
        public bool IsEnableMeituanBizOption()
        {
            bool enableMeituanBizOption = true;
            string meiTuanProp = GetAccinformation("RE", "ECCustomer");
            string lunchBoxProp = GetAccinformation("RE", "Lunchbox");
            string freightProp = GetAccinformation("RE", "Freight");
            // All three options must be non-empty to return true. Their values are not compared,
            // so "0" still counts as set.
            if (string.IsNullOrEmpty(meiTuanProp) || string.IsNullOrEmpty(lunchBoxProp) || string.IsNullOrEmpty(freightProp))
            {
                enableMeituanBizOption = false;
            }
            return enableMeituanBizOption;
        }

        [AjaxMethod]
        public bool IsEnableElemeBizOption()
        {
            bool enableElemeBizOption = true;
            string elemeProp = GetAccinformation("RE", "ECELMCustomer");
            string lunchBoxProp = GetAccinformation("RE", "ELMLunchbox");
            string freightProp = GetAccinformation("RE", "ELMFreight");
            // The same rule as IsEnableMeituanBizOption, applied to the ELM option names.
            if (string.IsNullOrEmpty(elemeProp) || string.IsNullOrEmpty(lunchBoxProp) || string.IsNullOrEmpty(freightProp))
            {
                enableElemeBizOption = false;
            }
            return enableElemeBizOption;
        }

        [AjaxMethod]
        public bool IsMeituanBizNotDone(string idStore)
        {
            var service = ServiceFactory.getService() as IStore;
            // The service result is returned to the client unchanged.
            return service.IsMeituanBizNotDone(idStore);
        }

        [AjaxMethod]
        public string BusinessMeiTuanUnbindHandler(string idStore)
        {
            var service = ServiceFactory.getService() as IStore;
            // The service result is returned to the client unchanged.
            return service.BusinessMeiTuanUnbindHandler(idStore);
        }

        protected string GetRefAddString(string url)
        {
            // Matches Action=value at the start of the URL, after ? or after &, ending at & or the
            // end of the string. When several matches are found, the last one is kept, and no
            // match gives an empty string. For example, "page.aspx?id=3&Action=RefAdd" yields
            // "RefAdd".
            var matchCollection = Regex.Matches(url, @"(?:^|\?|&)Action=(?<RefAdd>\w*[-|\w]*)(?:&|$)");
            string result = string.Empty;
            if (matchCollection != null)
            {
                foreach (Match match in matchCollection)
                {
                    if (match != null)
                    {
                        result = match.Groups["RefAdd"].Value;
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// The empty body means the base voucher-state logic does not run for this card.
        /// </summary>
        protected override void SetVoucherState()
        {
        }

        [AjaxMethod]
        public SettleStyleDTO GetSettleStyleDTO(object id)
        {
            // Lets the client script fetch these DTOs by ID through GetAAData.
            return GetAAData.GetSettleStyleDTO(id);
        }
        [AjaxMethod]
        public WarehouseDTO GetWarehouseDTO(object id)
        {
            return GetAAData.GetWarehouseDTO(id);
        }

        [AjaxMethod]
        public BankAccountDTO GetBankAccountDTO(string id)
        {
            return GetAAData.GetBankAccountDTO(id);
        }

        [AjaxMethod]
        public BankAccountDTO GetVirtualPayBankAccountDTO()
        {
            IAccountOptionService service = ServiceFactory.getService() as IAccountOptionService;
            var sysInfo = service.GetAccountInfo("RE", "NewRetail");
            // Returns null when RE/NewRetail is "1". Otherwise it returns the first enabled
            // VirtualPay account of the user's marketing organ, or null if there is none.
            if (sysInfo.Value == "1")
            {
                return null;
            }
            IUserService userService = (IUserService)ServiceFactory.getService();
            var user = userService.GetCurrentUser();
            // With a null marketing organ, ?. yields null and the filter becomes
            // idMarketingOrgan=''.
            var list = iBankAccountService.FindList("idMarketingOrgan='" + user.IdMarketingOrgan?.ToString() + "' and disabled=0 and VirtualPay=1");
            if (list != null && list.Count > 0)
            {
                return (BankAccountDTO)list[0];
            }
            return null;
        }

        [AjaxMethod]
        public CurrencyDTO GetCurrencyDTO(string idBankAccount)
        {
            // When the bank account is not found, a new empty CurrencyDTO is returned instead of
            // null.
            CurrencyDTO currencyDTO = new CurrencyDTO();
            var bankDTO = iBankAccountService.FindById(idBankAccount);
            if (bankDTO != null)
            {
                currencyDTO = iCurrencyService.FindById(bankDTO.Idcurrency);
            }
            return currencyDTO;
        }

        [AjaxMethod]
        public Dictionary<object, CurrencyDTO> GetCurrencyList(List<string> IdBankAccounts)
        {
            Dictionary<object, CurrencyDTO> retList = new Dictionary<object, CurrencyDTO>();
            // A null or empty input returns an empty dictionary without querying.
            if (IdBankAccounts != null && IdBankAccounts.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (string id in IdBankAccounts)
                {
                    // IDs are quoted, single quotes are doubled and null becomes empty. For
                    // example, a and b'c become 'a','b''c',.
                    sb.AppendFormat("'{0}',", (id ?? string.Empty).Replace("'", "''"));
                }
                // The list has at least one entry here, so the trailing comma always exists to
                // remove.
                sb.Remove(sb.Length - 1, 1);
                // Only the listed columns are fetched. Each account ID is then mapped to its
                // Currency.
                var list = iBankAccountService.FindList("id,code,name,Currency.ID,Currency.Name,Currency.ExchangeRate", "id in (" + sb.ToString() + ")");

                foreach (BankAccountDTO fullBank in list)
                {
                    retList.Add(fullBank.ID, fullBank.Currency);
                }
            }
            return retList;
        }

        [AjaxMethod]
        public PartnerDTO GetPartnerDTO(object IdMarketingOrgan)
        {
            return CurrentService.GetPartnerDTO(IdMarketingOrgan);
        }

        [AjaxMethod]
        public bool CashierCheckAccountWay()
        {
            // Always true under SCMOption.MeiTuan. Otherwise it is false when
            // RE/CashierCheckAccount is empty or equals "1746" (case-insensitive), and true for
            // any other value.
            if (SCMOption.MeiTuan)
            {
                return true;
            }
            var checkService = ServiceFactory.getService() as IAccountOptionService;
            var optionsDTO = checkService.GetAccountInfo("RE", "CashierCheckAccount");
            if (String.IsNullOrEmpty(optionsDTO.Value))
                return false;
            if (String.Compare(optionsDTO.Value, "1746", true) == 0)
                return false;
            return true;
        }

        [AjaxMethod]
        public IList<Dictionary<string, object>> RoundStoreChangedExt(List<RoundStoreDTO> sendDTOS)
        {
            IList<Dictionary<string, object>> returnDetails = new List<Dictionary<string, object>>();
            IList<RoundStoreDTO> tempDetailList = new List<RoundStoreDTO>();
            // Rows are prepared and synced by GetVoucherDetailInfo, then flattened by
            // ResetDictionary into the list returned to the client grid.
            tempDetailList = GetVoucherDetailInfo(sendDTOS);
            ResetDictionary(returnDetails, tempDetailList);
            return returnDetails;
        }
        private IList<RoundStoreDTO> GetVoucherDetailInfo(List<RoundStoreDTO> sendDTOS)
        {
            var commonService = ServiceFactory.getService() as ICommon;
            IList<Ufida.T.EAP.Domains.DTO> list = new List<Ufida.T.EAP.Domains.DTO>();
            foreach (RoundStoreDTO item in sendDTOS)
            {
                // Any row whose status is not Modified is marked Added before the sync.
                if (item.Status != Ufida.T.EAP.Domains.DTOStatus.Modified)
                {
                    item.Status = Ufida.T.EAP.Domains.DTOStatus.Added;
                }
                list.Add(item);
            }

            commonService.SyncReferenceProperty(list);
            // The list passed in is returned, not a copy. ResetDictionary therefore reads the same
            // objects that were handed to SyncReferenceProperty.
            return sendDTOS;
        }
        /// <summary>
        /// 重置返回结果（放入另一个方法只是为体现逻辑清晰和简化理解工作量）
        /// </summary>
        /// <param name="returnDetails"></param>
        /// <param name="tempDetailList"></param>
        protected virtual void ResetDictionary(IList<Dictionary<string, object>> returnDetails, IList<RoundStoreDTO> tempDetailList)
        {
            foreach (RoundStoreDTO dto in tempDetailList)
            {
                Dictionary<string, object> item = new Dictionary<string, object>();
                // ID and RoundStore are added only when non-null, so rows without an ID carry no
                // ID key. Code and Status are always present.
                if (dto.ID != null)
                {
                    item.Add("ID", dto.ID);
                }
                item.Add("Code", dto.Code);
                item.Add("Status", dto.Status);
                if (dto.GetFieldValue("RoundStore") != null)
                {
                    item.Add("RoundStore", dto.GetFieldValue("RoundStore"));
                }
                returnDetails.Add(item);
            }
        }

        /// <summary>
        /// 是否存在未作废或未发货单据先走一遍
        /// </summary>
        /// <param name="posCode"></param>
        /// <returns></returns>
        [AjaxMethod]
        public string ISHaveNotCancelOrNotSaleOut(string posCode)
        {
            // The service result is returned to the client unchanged.
            return CurrentService.ISHaveNotCancelOrNotSaleOut(posCode);
        }

        [AjaxMethod]
        public Dictionary<string, string> CancelPOS(string posCode, string Ts)
        {
            // Cancels the POS identified by code and passes Ts through to the service. The
            // service's dictionary is returned as is.
            return CurrentService.CancelPOS(posCode, Ts);
        }

        [AjaxMethod]
        public string GetStoreNewPosCode(string storeCode, List<string> currentStroePosList)
        {
            // The store code and the POS codes already on the card go to the service, with an
            // empty third argument.
            return iStoreService.GetStoreNewPosCode(storeCode, currentStroePosList, "");
        }

        private bool IsEnabledMultiKichenManage()
        {
            bool enableECommerce = false;
            // The same "1" test as IsEnableECommerce, applied to SA/IsEnabledMultiKichenManage.
            // This method is not an ajax method, so its result reaches the client only through
            // SetRegisterClientObjectParam.
            string meiTuanProp = GetAccinformation("SA", "IsEnabledMultiKichenManage");
            if (!string.IsNullOrEmpty(meiTuanProp) && meiTuanProp.Equals("1"))
            {
                enableECommerce = true;
            }
            return enableECommerce;
        }

        #endregion

        private static bool GetIsMultiCurrencyVisibility()
        {
            // True only when UA/IsMultiCurrency is "1". GetProperty fetches a fresh service on
            // each call.
            AccInformationDTO multiCurrencyProperty = GetProperty("UA", "IsMultiCurrency");
            return multiCurrencyProperty.Value == "1";
        }
        private static AccInformationDTO GetProperty(string sysId, string property)
        {
            return (ServiceFactory.getService() as IAccountOptionService).GetAccountInfo(sysId, property);
        }

        protected override void SetRegisterClientObjectParam(Dictionary<string, string> param)
        {
            // Settlement style IDs are looked up by code. The client reads every entry by its key,
            // so key names must match the script.
            param["AA_SettleStyle_93"] = iStoreService.GetSettleStyleIDByCode("93");
            param["AA_SettleStyle_94"] = iStoreService.GetSettleStyleIDByCode("94");
            param["AA_SettleStyle_99"] = iStoreService.GetSettleStyleIDByCode("99");
            param["AA_SettleStyle_994"] = iStoreService.GetSettleStyleIDByCode("994");
            param["AA_SettleStyle_995"] = iStoreService.GetSettleStyleIDByCode("995");
            param["AA_SettleStyle_996"] = iStoreService.GetSettleStyleIDByCode("996");
            // NewRetail is read here from SM, and its Value is used without a null check.
            param["NewRetail"] = base.AccountOptionService.GetAccountInfo("SM", "NewRetail").Value;
            param["AA_BankAccount_LSDX"] = iStoreService.GetBankAccountIDByName("零售抵现");
            // Two EncryptionState enum items are found by code, and their IDs are passed on.
            param["POSEncryptionStateN"] = enumService.GetEnumItembyCode("EncryptionState", "02").Id;
            param["POSEncryptionStateC"] = enumService.GetEnumItembyCode("EncryptionState", "03").Id;
            // Flags are sent as "1" or "0" strings. The indexer overwrites any existing key before
            // the base is called last.
            param["IsMeiTuanProductLine"] = SCMOption.MeiTuan ? "1" : "0";
            param["IsEnabledMultiKichenManage"] = IsEnabledMultiKichenManage() ? "1" : "0";
            base.SetRegisterClientObjectParam(param);
        }
    }
}
