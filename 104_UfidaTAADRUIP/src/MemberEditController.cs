/*
 * Server-side controller for the member card page. It builds the card template, decides which
 * toolbar functions and fields are enabled, read-only or hidden, and answers client Ajax calls.
 * ExecuteAjaxAction adjusts a posted MemberDTO before the base class processes a Save. After the
 * base call it handles member state actions: it calls the member service, re-reads the record,
 * pushes it back with SetDTO and switches the card to Edit. SetToolbarState and
 * SetVoucherControlState then read CurrentDTO, mainly its MemberState id, MemberType flags and
 * validity dates, to gate functions and controls. Permission checks combine GetHoldFunctionAuth
 * with a field-auth level from holdFieldService, both keyed on menu code AA1060.
 */
#pragma warning disable 1591

namespace Ufida.T.AA.DR.UIP
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Web;
    using AjaxPro;
    using Ufida.T.UIP.Util;
    using Ufida.T.AA.UIP;
    using Ufida.T.AA.Interface;
    using Ufida.T.AA.DR.Interface;
    using Ufida.T.BAP.Base;
    using Ufida.T.BAP.Web.Base.Attribute;
    using Ufida.T.BAP.Web.Base;
    using Ufida.T.BAP.Web.Base.AjaxAction;
    using Ufida.T.BAP.Web.BaseInfo.Card;
    using Ufida.T.EAP.Aop;
    using Ufida.T.EAP.ColumnSet.Interface;
    using Ufida.T.EAP.Domains;
    using Ufida.T.EAP.ErrorInfo;
    using Ufida.T.EAP.Query.Interface;
    using Ufida.T.EAP.Voucher.Interface;
    using Ufida.T.EAP.Voucher.Interface.Template;
    using Ufida.T.SM.Interface;
    using Ufida.T.SM.AccountOption.Interface;
    using Ufida.T.SM.VoucherSetting.Interface;
    using Ufida.T.SM.AccountInfo.DTO;
    using Ufida.T.SM.PeriodSetting.Interface;
    using Ufida.T.EAP.SystemObject;
    using Ufida.T.AA.DR.DTO;
    using Ufida.T.EAP.UIP;
    using Ufida.T.EAP.Privilege.Interface;
    using Ufida.T.EAP.Privilege.DTO;

    /// <summary>
    /// 会员控件
    /// </summary>
    [ClientObject("Ufida.T.AA.DR.Client.MemberEdit")]
    public class MemberEditController : BaseInfoCardController<IMember, MemberDTO>
    {
        #region 变量
        /// <summary>
        /// Function-permission service resolved once per controller instance. GetHoldFunctionAuth
        /// uses it for every menu/function check, while SetToolbarState fetches its own instance
        /// for the ME26 and ME28 checks.
        /// </summary>
        private IHoldFunctionAuthService iHoldFunctionAuthService = ServiceFactory.getService() as IHoldFunctionAuthService;
        /// <summary>
        /// Field-permission service. Its GetFieldAuthType result for AA1060/ConsumerFieldInfo is
        /// compared with 1 in ExecuteAjaxAction, SetToolbarState and InitStaticVoucherTemplate, and
        /// a value below 1 is handled the same way as lacking the ConsumerInfo function.
        /// </summary>
        private IHoldFieldAuthService holdFieldService = ServiceFactory.getService() as IHoldFieldAuthService;
        /// <summary>
        /// Asks whether the Member subsystem's business period is past its enable period. That
        /// answer decides whether the opening stored-value fields stay editable, both here and in
        /// the Ajax method that exposes it.
        /// </summary>
        private IPeriodService periodService = ServiceFactory.getService() as IPeriodService;
        #endregion

        /// <summary>
        /// 初始化页面布局
        /// </summary>
        protected override void InitControl()
        {
            base.InitControl();
        }

        /// <summary>
        /// 初始化模版格式
        /// </summary>
        protected override void InitTemplateInfo()
        {
            // The whole SQL is lower-cased first, so an existing "order by" in any casing,
            // anywhere in the text, stops the default sort from being appended.
            if (!this.SearchSql.ToLower().Contains("order by"))
            {
                // The leading space keeps the clause apart from the preceding text, and records
                // are then ordered by member code ascending.
                this.SearchSql += " order by MemberDTO.Code asc";
            }

            // Runs after the SearchSql change, so any use of SearchSql during base template setup
            // sees the added ordering.
            base.InitTemplateInfo();
        }

        protected override void ImportJsFile()
        {
            base.ImportJsFile();
            // The resource script is registered before the page script, so keep this order if the
            // page script reads those resources when it loads.
            this.AddJsFile("BaseInfo/DR/Js/AADR-resx.js");
            this.AddJsFile("BaseInfo/DR/Member/Js/MemberEditController.js");
        }

        /// <summary>
        /// AJAX初始化东西
        /// </summary>
        /// <param name="data"></param>
        protected override void InitAjaxProcess(Dictionary<string, object> data)
        {
            // Only a node value other than "root" is kept as InitArgument. With no NodeValue key,
            // or with "root", InitArgument keeps whatever value it already had.
            if (data.ContainsKey("NodeValue") && data["NodeValue"].ToString() != "root")
            {
                this.InitArgument = data["NodeValue"];
            }
            // The base call comes after InitArgument is set, so base processing sees the node
            // value.
            base.InitAjaxProcess(data);
        }

        /// <summary>
        /// Handles one action per request, chosen by this.Action. Save is prepared before the base
        /// call, and each other member action is carried out after it, once the base has done its
        /// own processing.
        /// </summary>
        protected override void ExecuteAjaxAction(AjaxActionContext ctx)
        {
            var CurrentService = ServiceFactory.getService();
            // These Save adjustments must come before the base call below, because that call
            // processes the action with this same DTO.
            if (this.Action == "Save")
            {
                // The posted value is cast with as, so a request without a MemberDTO under "dto"
                // gives null and the following member access throws.
                MemberDTO cardDTO = ctx.RequestData["dto"] as MemberDTO;
                if (cardDTO.MemberType != null)
                {
                    // The type is reloaded by its ID so that the DTO being saved carries the
                    // stored MobilephoneRequired flag rather than whatever the client posted.
                    var memberTypeDTO = (ServiceFactory.getService() as IMemberType).FindById(cardDTO.MemberType.ID);
                    cardDTO.MemberType.MobilephoneRequired = memberTypeDTO.MobilephoneRequired;
                }
                //SaveAndEnabled场景修正，让状态改为已启用
                if (cardDTO.Status == Ufida.T.EAP.Domains.DTOStatus.Updated && cardDTO.GetDynamicFieldValue("isEnabled") != null && (bool)cardDTO.GetDynamicFieldValue("isEnabled"))
                {
                    // For an Updated DTO whose dynamic field isEnabled is true, the lower-case
                    // name is added to ChangedProperty so the enable flag is treated as changed. A
                    // null or false value adds nothing, and a non-boolean value would fail the
                    // cast.
                    cardDTO.ChangedProperty.Add("isenabled");
                }
                //新增保存时需要获得默认值
                if (cardDTO.Status == Ufida.T.EAP.Domains.DTOStatus.New) 
                {
                    // For a new member, when the user lacks the ConsumerInfo function or has a
                    // field-auth level below 1, the opening points are taken from the member type
                    // rather than from the posted form.
                    int fieldAuthTypeW = this.holdFieldService.GetFieldAuthType(this.UserInfo.UserID, "AA1060", "ConsumerFieldInfo");
                    if (!GetHoldFunctionAuth("AA1060", "ConsumerInfo") || fieldAuthTypeW < 1)
                    {
                        if (cardDTO.IdmemberType != null)
                        {
                            // This lookup uses IdmemberType, not MemberType.ID as above. A null
                            // type id or a type that is not found skips the defaulting.
                            var memberTypeDTO = (ServiceFactory.getService() as IMemberType).FindById(cardDTO.IdmemberType);
                            if (memberTypeDTO != null && memberTypeDTO.IsIntegral)
                            {
                                if (memberTypeDTO.InitIntegral.HasValue)
                                {
                                    // Example: a points-enabled type with InitIntegral 100 sets
                                    // OpenIntegral to 100. A type without points, or with
                                    // InitIntegral null, leaves OpenIntegral as posted.
                                    cardDTO.OpenIntegral = memberTypeDTO.InitIntegral;
                                }
                            }
                        }
                    }
                }
            }
            //调用父类方法
            base.ExecuteAjaxAction(ctx);

            // 启用
            if (this.Action == "Enabled")
            {
                // Each state action below follows the same sequence: check that the record exists,
                // set the completion tip, call the service operation, re-read with FindById, push
                // the result with SetDTO and switch to Edit. A missing record returns silently
                // with no tip set.
                MemberDTO memberDTO = ctx.RequestData["dto"] as MemberDTO;
                // FindByIdNoAuth checks existence without the row-permission filter that FindById
                // may apply, so the operation is refused only when the record does not exist.
                var existing = this.CurrentService.FindByIdNoAuth(memberDTO.ID);
                if (existing == null)
                    return;
                this.ActionFinishTip = GetGlobalResourceObject("AADR", "AADR_Member_00001").ToString();
                memberDTO = this.CurrentService.Enabled(memberDTO);
                // The record is re-read after the operation so the card shows the stored result,
                // including the new MemberState that SetToolbarState and SetVoucherControlState
                // depend on.
                memberDTO = this.CurrentService.FindById(memberDTO.ID);
                this.SetDTO(memberDTO);
                // Edit is set here, but SetVoucherControlState still switches CardState to View
                // for states 1637 and 1635.
                this.State = CommonVoucherState.Edit;
            }

            // 挂失
            if (this.Action == "RecordLoss")
            {
                MemberDTO memberDTO = ctx.RequestData["dto"] as MemberDTO;
                var existing = this.CurrentService.FindByIdNoAuth(memberDTO.ID);
                if (existing == null)
                    return;
                this.ActionFinishTip = GetGlobalResourceObject("AADR", "AADR_Member_00002").ToString();
                // Same sequence as Enabled, using the loss operation and its own completion tip.
                memberDTO = this.CurrentService.RecordLoss(memberDTO);
                memberDTO = this.CurrentService.FindById(memberDTO.ID);
                this.SetDTO(memberDTO);
                this.State = CommonVoucherState.Edit;
            }

            // 取消挂失
            if (this.Action == "UnRecordLoss")
            {
                MemberDTO memberDTO = ctx.RequestData["dto"] as MemberDTO;
                var existing = this.CurrentService.FindByIdNoAuth(memberDTO.ID);
                if (existing == null)
                    return;
                this.ActionFinishTip = GetGlobalResourceObject("AADR", "AADR_Member_00003").ToString();
                memberDTO = this.CurrentService.UnRecordLoss(memberDTO);
                memberDTO = this.CurrentService.FindById(memberDTO.ID);
                this.SetDTO(memberDTO);
                this.State = CommonVoucherState.Edit;
                // Returns at once, so no later branch runs. Enabled, RecordLoss, Logout and
                // LogoutBalanceStorage instead fall through, and the remaining Action comparisons
                // simply fail.
                return;
            }
            // 注销
            if (this.Action == "Logout")
            {
                MemberDTO memberDTO = ctx.RequestData["dto"] as MemberDTO;
                var existing = this.CurrentService.FindByIdNoAuth(memberDTO.ID);
                if (existing == null)
                    return;
                this.ActionFinishTip = GetGlobalResourceObject("AADR", "AADR_Member_00008").ToString();
                // Same sequence as the other state actions, using the logout operation.
                memberDTO = this.CurrentService.Logout(memberDTO);
                memberDTO = this.CurrentService.FindById(memberDTO.ID);
                this.SetDTO(memberDTO);
                this.State = CommonVoucherState.Edit;
            }
            //取消注销
            if (this.Action == "UnLogout")
            {
                MemberDTO memberDTO = ctx.RequestData["dto"] as MemberDTO;
                var existing = this.CurrentService.FindByIdNoAuth(memberDTO.ID);
                if (existing == null)
                    return;
                this.ActionFinishTip = GetGlobalResourceObject("AADR", "AADR_Member_00012").ToString();
                memberDTO = this.CurrentService.UnLogout(memberDTO);
                memberDTO = this.CurrentService.FindById(memberDTO.ID);
                this.SetDTO(memberDTO);
                this.State = CommonVoucherState.Edit;
                // Returns like UnRecordLoss, skipping the remaining branches.
                return;
            }

            // 注销储值
            if (this.Action == "LogoutBalanceStorage")
            {
                MemberDTO memberDTO = ctx.RequestData["dto"] as MemberDTO;
                var existing = this.CurrentService.FindByIdNoAuth(memberDTO.ID);
                if (existing == null)
                    return;
                this.ActionFinishTip = GetGlobalResourceObject("AADR", "AADR_Member_00011").ToString();

                // The income item arrives as a separate request value. Null or empty text raises
                // AADR_Member_Error_00017 before the service call, at which point ActionFinishTip
                // has already been set.
                object IncomeItem = ctx.RequestData["IncomeItem"];
                if (IncomeItem == null || IncomeItem.ToString() == string.Empty)
                {
                    throw new BusinessException("AADR_Member_Error_00017");
                }
                // The income item is passed as text, taken from ToString of the request value.
                memberDTO = this.CurrentService.LogoutBalanceStorage(memberDTO, IncomeItem.ToString());
                memberDTO = this.CurrentService.FindById(memberDTO.ID);
                this.SetDTO(memberDTO);
                this.State = CommonVoucherState.Edit;
            }
            //card加载时 ，补充基本字段名
            if (this.Action == "Load")
            {
                // Starts empty, so a code is generated only when the request sends exactly "Add"
                // under AutoEncodingAction.
                string token = string.Empty;
                if (ctx.RequestData.ContainsKey("AutoEncodingAction"))
                {
                    // The as cast gives null for a non-string value, which then fails the "Add"
                    // comparison.
                    token = ctx.RequestData["AutoEncodingAction"] as string;
                }

                MemberDTO memberDTO = this.CurrentDTO;
                // Times-card rows are sorted by expiration date, then package code, then service
                // project code. The null-conditional operators give rows without a package or
                // project a null key, which the default string ordering puts first among rows with
                // equal earlier keys.
                memberDTO.TimesCard = memberDTO.TimesCard.OrderBy(a => a.ExpirationDate).ThenBy(a => a.ServiceProjectPackage?.Code).ThenBy(a=>a.ServiceProject?.Code).ToList();
                // Example: with auto encoding on and the token "Add", the member service returns a
                // new code, and CardCode is set to that same code.
                if (IsAutoEncoding() == true && token == "Add")
                {
                    memberDTO.Code = GetMemberCode(memberDTO);
                    memberDTO.CardCode = memberDTO.Code;
                }
                this.SetDTO(memberDTO);
            } 

            // Setting 
            if (this.Action == "Setting")
            {
                MemberDTO memberDTO = this.CurrentDTO;
                // Same row ordering as Load, without code generation.
                memberDTO.TimesCard = memberDTO.TimesCard.OrderBy(a => a.ExpirationDate).ThenBy(a => a.ServiceProjectPackage?.Code).ThenBy(a => a.ServiceProject?.Code).ToList();
                this.SetDTO(memberDTO);
            }

            // SyncUMember 
            if (this.Action == "SyncUMember")
            {
                // No service operation runs for this action. After the existence check the member
                // is only re-read, so the card shows the data as currently stored.
                MemberDTO memberDTO = ctx.RequestData["dto"] as MemberDTO;
                var existing = this.CurrentService.FindByIdNoAuth(memberDTO.ID);
                if (existing == null)
                    return;
                memberDTO = this.CurrentService.FindById(memberDTO.ID);
                this.SetDTO(memberDTO);
                this.State = CommonVoucherState.Edit;
            }
            ServiceFactory.getService();
        }

        /// <summary>
        /// 增加模板获取之后的处理
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public override MemberDTO GetInstance(object args)
        {
            // The base class supplies the DTO and the template. The steps below change the
            // template's label controls and the DTO's code.
            var dto = base.GetInstance(args);
            try
            {
                //根据会员类型控制手机号必填
                if (dto.MemberType != null && dto.MemberType.MobilephoneRequired)
                {
                    // When the member type requires a mobile phone, every label bound to field
                    // mobilephone becomes mandatory except the one named UMember_Mobilephone. Both
                    // comparisons are case-insensitive through ToLower.
                    for (int i = 0; i < this.VoucherInfo.LabelControls.Count(); i++)
                    {
                        if (this.VoucherInfo.LabelControls[i].FieldName.ToLower() == "mobilephone" && this.VoucherInfo.LabelControls[i].Name.ToLower() != "UMember_Mobilephone".ToLower())
                        {
                            this.VoucherInfo.LabelControls[i].AllowNone = false;
                        }
                    }
                }
                //自动编码方式下 设置会员初始编码
                if (IsAutoEncoding() == true)
                {
                    // Runs whenever auto encoding is on, whatever the DTO status, and copies the
                    // generated code into CardCode.
                    dto.Code = GetMemberCode(dto);
                    dto.CardCode = dto.Code;
                }
            }
            catch (BusinessException e)
            {
                // Only UA_OutOfMaxLength produces a message. Other BusinessException codes are
                // caught with no action, and the DTO is returned with the changes made before the
                // exception.
                if (e.ErrorCode == "UA_OutOfMaxLength")
                {
                    // Queues a client-side alert whose text comes from the AA resource
                    // AutoCodeIsNull, embedded in single quotes.
                    this.JsRender.Add(@"MessageBox.Alert('d','" + GetGlobalResourceObject("AA", "AutoCodeIsNull").ToString() + @"');");
                }
            }
            return dto;
        }

        /// <summary>
        /// 设置工具栏状态
        /// </summary>
        protected override void SetToolbarState()
        {
            // 有相似查询跳转时，翻页按钮不可用
            if (this.GetQueryString("MemberAccuracyQuery") == "query")
            {
                this.SetFunctionState("PrevPage,NextPage", FunctionState.Disable);
            }

            // A user with Edit but without Add may save changes but not start another record, so
            // SaveNew is disabled.
            if (GetHoldFunctionAuth("AA1060", "Edit") && !GetHoldFunctionAuth("AA1060", "Add"))
            {
                SetFunctionState("SaveNew", FunctionState.Disable);
            }
            #region 会员制卡
            // WriteCard is enabled only when the card is not yet written, the user has Add, and
            // the DTO is new or its member type's card type id is 2225; every other combination
            // disables it. For a non-new DTO, MemberType and its CardType must be present here.
            if (!CurrentDTO.IsWritedCard && GetHoldFunctionAuth("AA1060", "Add"))
            {
                if (CurrentDTO.Status == DTOStatus.New || CurrentDTO.MemberType.CardType.Id == "2225")
                {
                    base.SetFunctionState("WriteCard", FunctionState.Enable);
                }
                else
                {
                    base.SetFunctionState("WriteCard", FunctionState.Disable);
                }
            }
            else
            {
                base.SetFunctionState("WriteCard", FunctionState.Disable);
            }
            #endregion
            //会员制卡补卡功能
            if (this.CurrentDTO.IsWritedCard && GetHoldFunctionAuth("AA1060", "Add"))
            {
                // ReWriteCard is the converse: it is enabled only for a card already written, and
                // only with Add permission.
                base.SetFunctionState("ReWriteCard", FunctionState.Enable);
            }
            else
            {
                base.SetFunctionState("ReWriteCard", FunctionState.Disable);
            }

            // 延长有效期跳转时，翻页按钮不可用
            if (!string.IsNullOrEmpty(this.GetExtendExpiryDateString(this.RawUrl)))
            {
                this.SetFunctionState("PrevPage,NextPage", FunctionState.Disable);
            }

            // Account-transfer mode disables the member operations. The state branches below check
            // this flag again so they do not re-enable them; for example, state 1636 enables
            // ChangeCard only when this flag is false.
            bool IsCurrentAccountTransfer = GetSystemOption.IsCurrentAccountTransfer();
            if (IsCurrentAccountTransfer)
            {
                this.SetFunctionState("Enabled,RecordLoss,ChangeCard,ChangePwd,Logout,ExtendExpiryDate,Storage,LogoutBalanceStorage,IntegralForStorage,SyncUMember", FunctionState.Disable);
            }
            //若状态为新增则除 “保存”“保存新增”，“启用”等新增状态可以看到的button外，其他button不可用

            if (this.CurrentDTO.Status == DTOStatus.New)
            {
                // On a new record the reversal buttons and the stored-value logout are hidden
                // rather than disabled, while the other operations and the associate views stay
                // visible but inactive.
                SetFunctionState("UnRecordLoss", FunctionState.Invisible);
                SetFunctionState("LogoutBalanceStorage", FunctionState.Invisible);
                SetFunctionState("UnLogout", FunctionState.Invisible);
                base.SetFunctionState("Enabled,RecordLoss,ChangeCard,ChangePwd,Logout,ExtendExpiryDate,Storage,IntegralForStorage", FunctionState.Disable);
                //关联资料不可点击
                base.SetFunctionState("AssociateChangeCard,AssociateRetail,AssociateIntegral,AssociateUpgrade,AssociateStorage,AssociateTimesCardDetail", FunctionState.Disable);
            }

            // Without a member state, nothing after this point runs: the state buttons and the
            // password, attachment, storage, permission and U-member rules below are all skipped.
            if (this.CurrentDTO.MemberState == null)
            {
                return;
            }
            //若状态为已挂失
            if (this.CurrentDTO.MemberState.Id.Equals("1638", StringComparison.OrdinalIgnoreCase))
            {
                SetFunctionState("UnRecordLoss", FunctionState.Invisible);
                SetFunctionState("LogoutBalanceStorage", FunctionState.Invisible);
                SetFunctionState("RecordLoss,ChangeCard,ChangePwd,Logout,Storage,IntegralForStorage", FunctionState.Disable);
                SetFunctionState("AssociateChangeCard,AssociateRetail,AssociateIntegral,AssociateUpgrade,AssociateStorage,AssociateTimesCardDetail", FunctionState.Disable);
                // In state 1638, ExtendExpiryDate is the only function this branch enables, and
                // Enabled is left as it was set earlier.
                SetFunctionState("ExtendExpiryDate", FunctionState.Enable);
            }

            //若状态为使用中  则不能取消挂失
            if (this.CurrentDTO.MemberState.Id.Equals("1636", StringComparison.OrdinalIgnoreCase))
            {
                SetFunctionState("UnRecordLoss", FunctionState.Invisible);
                base.SetFunctionState("Enabled", FunctionState.Disable);
                // Re-enabling is skipped in account-transfer mode, so the earlier blanket disable
                // stays in force.
                if (!IsCurrentAccountTransfer)
                {
                    base.SetFunctionState("ChangeCard,ChangePwd,Logout,ExtendExpiryDate,Storage,IntegralForStorage,LogoutBalanceStorage", FunctionState.Enable);
                    SetFunctionState("AssociateChangeCard,AssociateRetail,AssociateIntegral,AssociateUpgrade,AssociateStorage,AssociateTimesCardDetail", FunctionState.Enable);
                }
            }

            //若状态为挂失  则不能挂失
            if (this.CurrentDTO.MemberState.Id.Equals("1637", StringComparison.OrdinalIgnoreCase))
            {
                // UnRecordLoss is made visible only outside account-transfer mode, while
                // RecordLoss is hidden in either case.
                if (!IsCurrentAccountTransfer)
                {
                    SetFunctionState("UnRecordLoss", FunctionState.Visible);
                }
                SetFunctionState("RecordLoss", FunctionState.Invisible);
                base.SetFunctionState("ChangeCard,ChangePwd,Logout,Enabled,ExtendExpiryDate,Storage,IntegralForStorage,LogoutBalanceStorage", FunctionState.Disable);
                SetFunctionState("AssociateChangeCard,AssociateRetail,AssociateIntegral,AssociateUpgrade,AssociateStorage,AssociateTimesCardDetail", FunctionState.Disable);
            }

            //若状态为注销
            if (this.CurrentDTO.MemberState.Id.Equals("1635", StringComparison.OrdinalIgnoreCase))
            {
                SetFunctionState("UnRecordLoss", FunctionState.Invisible);

                // In state 1635, UnLogout is shown, but it is disabled in account-transfer mode or
                // when IdUMemberBinding is non-empty. Every other state hides UnLogout through the
                // else branch.
                SetFunctionState("UnLogout", FunctionState.Visible);
                SetFunctionState("LogoutBalanceStorage", FunctionState.Invisible);
                SetFunctionState("Save,Enabled,RecordLoss,ChangeCard,ChangePwd,Logout,ExtendExpiryDate,Storage,IntegralForStorage", FunctionState.Disable);
                if (IsCurrentAccountTransfer || (this.CurrentDTO.IdUMemberBinding != null && this.CurrentDTO.IdUMemberBinding.ToString() != string.Empty))
                {
                    base.SetFunctionState("UnLogout", FunctionState.Disable);
                }
            }
            else
            {
                SetFunctionState("UnLogout", FunctionState.Invisible);
            }

            // 不需要密码
            if (this.CurrentDTO.MemberType != null && !this.CurrentDTO.MemberType.IsNeedPwd)
            {
                base.SetFunctionState("ChangePwd", FunctionState.Disable);
            }

            //附件
            if (this.CurrentDTO.MemberState.Id.Equals("1637", StringComparison.CurrentCultureIgnoreCase) || this.CurrentDTO.MemberState.Id.Equals("1635", StringComparison.CurrentCultureIgnoreCase) || IsCurrentAccountTransfer)
                base.SetFunctionState("Attachment", FunctionState.Disable);
            //会员本身的储值
            if ((this.CurrentDTO.MemberType != null && !this.CurrentDTO.MemberType.IsStorage) ||
                ((this.CurrentDTO.ExpirationDate != null && this.CurrentDTO.ExpirationDate < BusinessContext.Current.UserInfo.LoginDate && this.CurrentDTO.ExpirationDate != DateTime.MinValue) ||
                    this.CurrentDTO.EffectiveDate > BusinessContext.Current.UserInfo.LoginDate))
            {
                // Storage and its logout are disabled when the type is not a stored-value type, or
                // when the login date falls outside the member's valid dates. An ExpirationDate of
                // DateTime.MinValue counts as no expiry. Example: an expiration one day before the
                // login date disables both, while MinValue does not.
                SetFunctionState("Storage", FunctionState.Disable);
                SetFunctionState("LogoutBalanceStorage", FunctionState.Disable);
            }
            //积分转储值
            if ((this.CurrentDTO.MemberType != null && !this.CurrentDTO.MemberType.IsStorage) || (this.CurrentDTO.MemberType != null && !this.CurrentDTO.MemberType.IsIntegral)
                || ((this.CurrentDTO.ExpirationDate != null && this.CurrentDTO.ExpirationDate < BusinessContext.Current.UserInfo.LoginDate && this.CurrentDTO.ExpirationDate != DateTime.MinValue) ||
                    this.CurrentDTO.EffectiveDate > BusinessContext.Current.UserInfo.LoginDate))
            {
                // Points-for-storage needs a type that is both stored-value and points-enabled,
                // plus the same date window. A null MemberType skips the type checks and leaves
                // only the dates.
                SetFunctionState("IntegralForStorage", FunctionState.Disable);
            }

            // 针对储值记录添加权限处理
            string userId = UserInfo.UserID;
            IHoldFunctionAuthService holdFunctionAuthService = ServiceFactory.getService() as IHoldFunctionAuthService;
            // These checks can only disable. A user without Add on ME26 or ME28 loses Storage or
            // IntegralForStorage even if a state branch enabled it.
            if (!holdFunctionAuthService.IsHasHoldFunctionAuth(userId, "ME26", "Add"))
                SetFunctionState("Storage", FunctionState.Disable);
            if (!holdFunctionAuthService.IsHasHoldFunctionAuth(userId, "ME28", "Add"))
                SetFunctionState("IntegralForStorage", FunctionState.Disable);

            // 增加功能权限过滤

            int fieldAuthType = this.holdFieldService.GetFieldAuthType(this.UserInfo.UserID, "AA1060", "ConsumerFieldInfo");
            // Same permission test as before a save: without ConsumerInfo, or with a field-auth
            // level below 1, the consumption-related associate views are disabled.
            if (!GetHoldFunctionAuth("AA1060", "ConsumerInfo") || fieldAuthType < 1)
                SetFunctionState("AssociateRetail,AssociateIntegral,AssociateStorage", FunctionState.Disable);

            //绑定U会员时，储值转储值可停用
            IMember cardService = ServiceFactory.getService() as IMember;
            // A positive Uid combined with IsEnableUMember disables loss, logout, UnLogout and
            // stored-value logout. This is the last step, so it overrides the state branches.
            if (this.CurrentDTO.Uid > 0)
            {
                if (cardService.IsEnableUMember())
                {
                    this.SetFunctionState("RecordLoss,Logout,UnLogout,LogoutBalanceStorage",FunctionState.Disable);
                }
            }
        }

        /// <summary>
        /// 设置界面控件状态
        /// </summary>
        protected override void SetVoucherControlState()
        {
            // Code becomes read-only whenever the AA1060 voucher type reports codes as not
            // editable, whatever the status.
            if (!this.CodeCanBeChanged())
                this.SetControlState("Code", ControlState.ReadOnly);
            if (CurrentDTO.Status == DTOStatus.New)
            {
                string[] conditionalReadOnlyState =
                    { "ExpirationDate", "OpenIntegral", "OpenAmount", "OpenConsumTimes", "OpenStorage", "OpenStorageDiscount" };
                // New records first set all opening fields to CheckRead, then the helpers narrow
                // password, storage, discount and points by member type. The order matters because
                // the helpers overwrite states set by SetConState.
                SetConState(conditionalReadOnlyState, false);
                this.SetPasswordState();
                this.SetOpenStorageState();
                this.SetOpenStorageDiscountState();
                this.SetOpenIntegralState();
                // PartnerClass is editable only on a new member with IsAutoPartner set. Existing
                // members lock both PartnerClass and IsAutoPartner.
                if (CurrentDTO.IsAutoPartner)
                {
                    SetControlState("PartnerClass", ControlState.Enable);
                }
                else
                {
                    SetControlState("PartnerClass", ControlState.Disable);
                }
            }
            else
            {
                SetControlState("PartnerClass", ControlState.Disable);
                SetControlState("IsAutoPartner", ControlState.Disable);
            }

            //绑定U会员
            IMember cardService = ServiceFactory.getService() as IMember;
            if (this.CurrentDTO.Uid > 0)
            {
                if (cardService.IsEnableUMember())
                {
                    // With a positive Uid and U-member enabled, the mobile phone cannot be edited.
                    this.SetControlState("Mobilephone", ControlState.ReadOnly);
                }
            }
            //会员类型是储值类，计次卡不可编辑
            bool isStorage = false;
            var memberType = this.CurrentDTO.IdmemberType;
            if (memberType != null)
            {
                // The FindById result is used directly, so a non-null member type id must resolve
                // to a stored type.
                isStorage = (ServiceFactory.getService() as IMemberType).FindById(memberType).IsStorage;
            }
            foreach (TableInfo table in this.VoucherInfo.Tables)
            {
                // TimesCard is always locked, both the table and each column. TimesCardOpen is
                // locked here only for non-storage types and may be reopened in the 1638 branch.
                if (table.Name.Equals("TimesCard"))
                {
                    foreach (TableColumnInfo tableColumnInfo in table.Columns)
                    {
                        tableColumnInfo.ReadOnly = true;
                    }
                    table.ReadOnly = true;
                }

                if (table.Name.Equals("TimesCardOpen") && !isStorage)
                {
                    table.ReadOnly = true;
                }
            }
            //若状态为已挂失
            if (this.CurrentDTO.MemberState != null && this.CurrentDTO.MemberState.Id.Equals("1638", StringComparison.OrdinalIgnoreCase))
            {
                string[] conditionalReadOnlyState =
                    {
                        "CardPrintDate", "EffectiveDate", "TotalIntegral","BalanceIntegral", "TotalAmount", "TotalConsumTimes","LastConsumDate", "memberState"
                    };
                // In state 1638 the statistics and dates are read-only, while the same helpers
                // used for a new record decide the password and opening fields.
                SetConState(conditionalReadOnlyState, true);
                this.SetPasswordState();
                this.SetOpenStorageState();
                this.SetOpenStorageDiscountState();
                this.SetOpenIntegralState();
                // Stored-value types can still edit opening times-card rows. For any other type,
                // every table is locked.
                if (isStorage)
                {
                    foreach (TableInfo table in this.VoucherInfo.Tables)
                    {
                        if (table.Name.Equals("TimesCardOpen"))
                        {
                            table.ReadOnly = false;
                        }

                        if (table.Name.Equals("TimesCard"))
                        {
                            table.ReadOnly = true;
                        }
                    }
                }
                else
                {
                    foreach (TableInfo table in this.VoucherInfo.Tables)
                    {
                        table.ReadOnly = true;
                    }
                }
            }

            //若状态为使用中
            if (this.CurrentDTO.MemberState != null && this.CurrentDTO.MemberState.Id.Equals("1636", StringComparison.OrdinalIgnoreCase))
            {
                string[] conditionalReadOnlyState = { "Code", "CardCode", "MemberType", "Password", "RePassword",
                            "TotalIntegral", "BalanceIntegral", "TotalAmount","TotalConsumTimes", "LastConsumDate", "memberState",
                            "CardPrintDate", "EffectiveDate"
                            ,"OpenIntegral"         //会员开卡 - 开卡积分
                            ,"OpenAmount"           //开卡金额
                            ,"OpenConsumTimes"      //开卡次数
                            ,"ExpirationDate"       //有效日期            
                            ,"OpenStorage"          //开卡储值
                            ,"OpenStorageDiscount"  //开卡储值折扣
                            };
                SetConState(conditionalReadOnlyState, true);
                // In state 1636 every table, not only TimesCardOpen, becomes read-only and all row
                // operations are switched off.
                foreach (TableInfo table in this.VoucherInfo.Tables)
                {
                    if (table.Name.Equals("TimesCardOpen"))
                    {
                        foreach (TableColumnInfo tableColumnInfo in table.Columns)
                        {
                            tableColumnInfo.ReadOnly = true;
                        }
                    }
                    table.ReadOnly = true;
                    table.AllowAdd = false;
                    table.AllowDelete = false;
                    table.AllowCopyNew = false;
                    table.AllowCopy = false;
                    table.AllowInsert = false;
                }
            }

            //若状态为挂失
            if ((this.CurrentDTO.MemberState != null && this.CurrentDTO.MemberState.Id.Equals("1637", StringComparison.OrdinalIgnoreCase)))
            {
                //会员只可查看
                this.CardState = CommonVoucherState.View;
            }

            //若状态为注销
            if ((this.CurrentDTO.MemberState != null && this.CurrentDTO.MemberState.Id.Equals("1635", StringComparison.OrdinalIgnoreCase)))
            {
                //会员只可查看
                this.CardState = CommonVoucherState.View;
            }

            //如果为多市场组织，且会员市场权限管理方式为单市场管理，只可修改储值和储值折扣字段。
            IUserService userservice = ServiceFactory.getService() as IUserService;
            UserDTO user = userservice.GetCurrentUser();
            IAccountOptionService iAccountOptionService = ServiceFactory.getService() as Ufida.T.SM.AccountOption.Interface.IAccountOptionService;
            AccInformationDTO accountInfo = iAccountOptionService.GetAccountInfo("RE", "MemberManagementMode");


            // Opening storage and its discount are locked when the user's marketing organization
            // id is not 1 and MemberManagementMode is not 1, which is the negation of
            // IsHeadMarketingOrgan's test.
            if (!user.IdMarketingOrgan.ToString().Equals("1", StringComparison.InvariantCultureIgnoreCase) && accountInfo.Value != "1")
            {
                string[] conditionalReadOnlyState ={ "OpenStorage", "OpenStorageDiscount"};
                SetConState(conditionalReadOnlyState, true);
            }
                
        }

        //获取卡片url并截取获得有效期延长判断值
        protected string GetExtendExpiryDateString(string url)
        {
            // Finds ExtendExpiryDate as a query parameter at the start, after ?, or after &, and
            // captures word characters, hyphens and | up to the next & or the end. Example:
            // "?id=5&ExtendExpiryDate=a-b" yields "a-b".
            MatchCollection result = Regex.Matches(url, @"(?:^|\?|&)ExtendExpiryDate=(?<ExtendExpiryDate>\w*[-|\w]*)(?:&|$)");
            string ExtendExpiryDate = String.Empty;
            if (result != null)
            {
                // When several matches are found, the value from the last one is returned. No
                // match leaves the empty string, which keeps paging enabled in SetToolbarState.
                foreach (Match item in result)
                {
                    if (item != null)
                    {
                        ExtendExpiryDate = item.Groups["ExtendExpiryDate"].Value;
                    }
                }

            }
            return ExtendExpiryDate;
        }

        /// <summary>
        /// Password and RePassword are read-only when the type needs no password, and CheckRead
        /// otherwise. A null member type is handled like a type that needs a password.
        /// </summary>
        private void SetPasswordState()
        {
            //启用会员类型时设置密码状态
            if (this.CurrentDTO.MemberType != null && !this.CurrentDTO.MemberType.IsNeedPwd)//不需要密码
            {
                this.SetControlState("Password", ControlState.ReadOnly);
                this.SetControlState("RePassword", ControlState.ReadOnly);
            }
            else
            {
                this.SetControlState("Password", ControlState.CheckRead);
                this.SetControlState("RePassword", ControlState.CheckRead);
                // New members get the type's InitPassword in both fields. In state 1638 the stored
                // Password is filled in instead, and because that check comes second it wins when
                // both apply.
                if (this.CurrentDTO.MemberType != null && this.CurrentDTO.MemberType.IsNeedPwd && this.CurrentDTO.Status == DTOStatus.New)
                {
                    ((DTO)this.VoucherInfo.FindLabelControl("RePassword")).SetFieldValue("Value", this.CurrentDTO.MemberType.InitPassword);
                    ((DTO)this.VoucherInfo.FindLabelControl("Password")).SetFieldValue("Value", this.CurrentDTO.MemberType.InitPassword);
                }
                if (this.CurrentDTO.MemberState != null && this.CurrentDTO.MemberState.Id.Equals("1638", StringComparison.OrdinalIgnoreCase))
                {
                    ((DTO)this.VoucherInfo.FindLabelControl("RePassword")).SetFieldValue("Value", this.CurrentDTO.Password);
                    ((DTO)this.VoucherInfo.FindLabelControl("Password")).SetFieldValue("Value", this.CurrentDTO.Password);
                }
            }
        }

        private void SetOpenStorageState()
        {
            // OpenStorage is CheckRead only when the type is stored-value, or unknown, and the
            // Member subsystem has not passed its enable period. Once past that period the opening
            // value is fixed.
            if (this.CurrentDTO.MemberType != null && !this.CurrentDTO.MemberType.IsStorage)//不属于储值
            {
                this.SetControlState("OpenStorage", ControlState.ReadOnly);
            }
            else
            {
                if (this.periodService.WhetherBizTerminalAfterFunctionEnablePeriod("Member"))//开启子系统期初后
                {
                    this.SetControlState("OpenStorage", ControlState.ReadOnly);
                }
                else//开启子系统期初前
                {
                    this.SetControlState("OpenStorage", ControlState.CheckRead);
                }
            }
        }

        private void SetOpenStorageDiscountState()
        {
            // Same rule as SetOpenStorageState, applied to OpenStorageDiscount.
            if (this.CurrentDTO.MemberType != null && !this.CurrentDTO.MemberType.IsStorage)//不属于储值
            {
                this.SetControlState("OpenStorageDiscount", ControlState.ReadOnly);
            }
            else
            {
                if (this.periodService.WhetherBizTerminalAfterFunctionEnablePeriod("Member"))//开启子系统期初后
                {
                    this.SetControlState("OpenStorageDiscount", ControlState.ReadOnly);
                }
                else//开启子系统期初前
                {
                    this.SetControlState("OpenStorageDiscount", ControlState.CheckRead);
                }
            }
        }

        private void SetOpenIntegralState()
        {
            // Unlike the storage helpers, a null member type makes OpenIntegral read-only here.
            if (this.CurrentDTO.MemberType != null && this.CurrentDTO.MemberType.IsIntegral)//属于积分
            {
                this.SetControlState("OpenIntegral", ControlState.CheckRead);
            }
            else//不属于积分
            {
                this.SetControlState("OpenIntegral", ControlState.ReadOnly);
            }
        }

        private void SetConState(string[] controlIds, bool addReadOnly)
        {
            // true maps every listed control to ReadOnly and false maps it to CheckRead; an empty
            // array changes nothing.
            foreach (string id in controlIds)
            {
                if (addReadOnly)
                {
                    this.SetControlState(id, ControlState.ReadOnly);
                }
                else
                {
                    this.SetControlState(id, ControlState.CheckRead);
                }
            }
        }
        /// <summary>
        /// 注册客户端事件
        /// </summary>
        protected override void RegisterClientEvent()
        {
            // Base events are registered first. The handler names below are plain strings, so
            // renaming a client function requires changing them here.
            base.RegisterClientEvent();
            this.VoucherInfo.SetFieldValue("OnBodyRefChanged", "OnBodyRefChangedHandler");
            this.VoucherInfo.SetFieldValue("OnBodyValueChange", "OnBodyValueChangeHandler");
            this.VoucherInfo.OnRefChanged = "OnRefChangedHandler";
            this.VoucherInfo.OnValueChange = "OnValueChangedHandler";
            this.VoucherInfo.SetFieldValue("OnBodySelecting", "OnImgTabSelecting"); //页签外挂触发事件
            this.VoucherInfo.SetFieldValue("OnBodyEnterRow", "OnBodyEnterRowHandler");
            this.VoucherInfo.SetFieldValue("OnBodyRefClicked", "onWebVoucherBodyRefClicked");
            //将服务项目、服务项目编码的参照类型改为多选参照
            this.VoucherInfo.Tables[0].FindColumn("ServiceProject").SetFieldValue("OnRefClicked", "onMultiServiceProjectSelected");
            this.VoucherInfo.Tables[0].FindColumn("ServiceProjectCode").SetFieldValue("OnRefClicked", "onMultiServiceProjectSelected");
        }

        protected override void SetVoucherState()
        {
            //判断用户是否有卡片档案维护功能权限，若没有则在连续制卡功能下只能查看
            if (this.GetQueryString("queryinit") == "init" && !GetHoldFunctionAuth("AA1060", "Add"))
            {
                State = CommonVoucherState.View;
            }
        }

        protected override void InitStaticVoucherTemplate()
        {
            int fieldAuthType = this.holdFieldService.GetFieldAuthType(this.UserInfo.UserID, "AA1060", "ConsumerFieldInfo");
            AccInformationDTO NewRetail = (ServiceFactory.getService() as IAccountOptionService).GetAccountInfo("SM", "NewRetail");
            bool IsNewRetail = ("1" == NewRetail.Value);
            // Tab order depends on two switches: consumer permission adds TabHead2, and NewRetail
            // "1" adds the times-card tabs. Example: permission granted with NewRetail "0" gives
            // TabHead0,TabHead2,TabHead3,IntegralDetails.
            if (GetHoldFunctionAuth("AA1060", "ConsumerInfo") && fieldAuthType >= 1)
            {
                if (IsNewRetail)
                {
                    this.VoucherInfo.SetFieldValue("BodyTabOrder", "TabHead0,TabHead2,TimesCardOpen,TimesCard,TabHead3,IntegralDetails");
                }
                else
                {
                    this.VoucherInfo.SetFieldValue("BodyTabOrder", "TabHead0,TabHead2,TabHead3,IntegralDetails");
                }
            }
            else
            {
                if (IsNewRetail)
                {
                    this.VoucherInfo.SetFieldValue("BodyTabOrder", "TabHead0,TimesCardOpen,TimesCard,TabHead3,IntegralDetails");
                }
                else
                {
                    this.VoucherInfo.SetFieldValue("BodyTabOrder", "TabHead0,TabHead3,IntegralDetails");
                }
            }

            LabelControlInfo passwordLabel = this.VoucherInfo.FindLabelControl("Password");
            // The caption formats resource AADR_Msg_00001 with the label's MaxLength, so the hint
            // follows the configured length limit.
            passwordLabel.SetFieldValue("FormatTitle", string.Format(ResourceHelper.GetResourceValue("AADR", "AADR_Msg_00001"), passwordLabel.MaxLength));

            LabelControlInfo rePasswordLabel = this.VoucherInfo.FindLabelControl("RePassword");
            rePasswordLabel.SetFieldValue("FormatTitle", string.Format(ResourceHelper.GetResourceValue("AADR", "AADR_Msg_00001"), rePasswordLabel.MaxLength));

            LabelControlInfo memberTypeLabel = this.VoucherInfo.FindLabelControl("MemberType");
            // Sets the size of the page opened when a member type is added from the reference.
            memberTypeLabel.SetFieldValue("refAddPageHeight", "560px");
            memberTypeLabel.SetFieldValue("refAddPageWidth", "940px");

            // ShowAssistBar is set after the base call, so it is the final value this method
            // leaves.
            base.InitStaticVoucherTemplate();
            VoucherInfo.SetFieldValue("ShowAssistBar", false);
        }

        //加载业务伙伴和业务员/联系人参照过滤条件
        protected override void LoadRef()
        {
            // Conditions are added after the base reference setup and appended to the existing
            // where text of both the dropdown and the full reference.
            base.LoadRef();

            //业务伙伴参照过滤                      
            string partnerCondition = " and (PartnerType.code='01' or PartnerType.code='02') and disabled=0 ";
            LabelControlInfo partner = this.VoucherInfo.FindLabelControl("Partner"); //业务伙伴字段
            // Partner lookups are limited to partner types 01 and 02 that are not disabled.
            partner.DropDownWhere += partnerCondition;
            partner.RefWhere += partnerCondition;

            //业务员/联系人
            string personCondition = " and (IsSalesman=1 OR IsNavigator=1) and disabled=0 ";
            LabelControlInfo person = this.VoucherInfo.FindLabelControl("Person"); //业务员/联系人字段
            // People offered are those flagged as salesman or navigator and not disabled.
            person.DropDownWhere += personCondition;
            person.RefWhere += personCondition;

            //会员类型过滤业务伙伴分类
            IHoldRowAuthService holdRowAuthService = ServiceFactory.getService() as IHoldRowAuthService;
            // The user's partner-class row permission becomes a condition on PartnerClass by
            // removing the PartnerClassDTO. prefix.
            string partnerclassCondition = "and " + holdRowAuthService.GetUserPartnerClassAuth().Replace("PartnerClassDTO.", string.Empty);
            LabelControlInfo partnerclass = this.VoucherInfo.FindLabelControl("PartnerClass"); //业务伙伴分类字段
            partnerclass.DropDownWhere += partnerclassCondition;
            partnerclass.RefWhere += partnerclassCondition;
        }

        private void SetConsumAuth(bool IsVisible)
        {
            List<string> controlList = new List<string>();
            controlList.Add("OpenIntegral");
            controlList.Add("TotalIntegral");
            controlList.Add("BalanceIntegral");
            controlList.Add("OpenAmount");
            controlList.Add("TotalAmount");
            controlList.Add("OpenConsumTimes");
            controlList.Add("TotalConsumTimes");
            controlList.Add("LastConsumDate");
            foreach (string id in controlList)
            {
                ((LabelControlInfo)VoucherInfo.FindLabelControl(id)).Visible = IsVisible;
            }

            foreach (WebControlInfo control in this.VoucherInfo.WebControls)
            {
                if (control.Name == "TabHead0_lblConsum" || control.Name == "TabHead0_lineConsum")
                {
                    control.SetFieldValue("Visible", IsVisible);
                }
            }
        }

        #region AJax方法
        [AjaxMethod]
        public string GetMemberCode(MemberDTO memberDTO)
        {
            // Also called from Load and GetInstance, which copy the returned code into CardCode.
            return this.CurrentService.GetMemberCode(memberDTO);
        }

        /// <summary>
        /// 根据菜单编号和功能名查询是否自己有对应的权限
        /// </summary>
        [AjaxMethod]
        public bool GetHoldFunctionAuth(string menucode, string functionName)
        {
            // Defaults to false, so an empty user id always means no permission.
            bool canOperate = false;
            string userId = this.UserInfo.UserID;
            if (!string.IsNullOrEmpty(userId))
            {
                canOperate = this.iHoldFunctionAuthService.IsHasAuth(userId, menucode, functionName);
            }
            return canOperate;
        }

        [AjaxMethod]
        public bool IsAutoEncoding()
        {
            // Reports whether the AA1060 voucher type generates codes automatically; the result
            // drives code filling in Load and GetInstance.
            return (ServiceFactory.getService() as IVoucherTypeService).IsAutoEncoding("AA1060");
        }

        [AjaxMethod]
        public MemberDTO GetMemberInfo(string idMember)
        {
            // Requests only the listed fields, including the nested MemberState id, code and name,
            // plus BalanceStorage.
            return this.CurrentService.FindById("ID,Code,Name,MemberState.{ID,Code,Name},BalanceStorage", idMember);
        }

        [AjaxMethod]
        public bool IsHeadMarketingOrgan()
        {
            IUserService userservice = ServiceFactory.getService() as IUserService;
            UserDTO user = userservice.GetCurrentUser();

            IAccountOptionService iAccountOptionService = ServiceFactory.getService() as Ufida.T.SM.AccountOption.Interface.IAccountOptionService;
            AccInformationDTO accountInfo = iAccountOptionService.GetAccountInfo("RE", "MemberManagementMode");

            // True when the user's marketing organization id is 1 or MemberManagementMode is 1;
            // SetVoucherControlState applies the opposite test.
            if (user.IdMarketingOrgan.ToString().Equals("1", StringComparison.InvariantCultureIgnoreCase) || accountInfo.Value == "1")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取会员类型否需要校验手机号格式
        /// </summary>
        [AjaxMethod]
        public bool IsMobileRequiredByMemberTypeId(object Id)
        {
            var dto = (ServiceFactory.getService() as IMemberType).FindById(Id);
            // A missing type returns false instead of failing.
            if (dto != null && dto.MobilephoneRequired)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 通过会员Id获取是否需要校验手机号格式
        /// </summary>
        [AjaxMethod]
        public bool IsMobileRequiredByMemberId(object Id)
        {
            var dto = (ServiceFactory.getService() as IMember).FindById(Id);
            // The member must exist here, since the result is dereferenced without a null check.
            if (dto.MemberType != null && dto.MemberType.MobilephoneRequired)
            {
                return true;
            }
            return false;
        }

        [AjaxMethod]
        public bool ValidateBalanceContainForStorage(string idMember)
        {
            decimal? BalanceInteForStorage = this.CurrentService.FindById("BalanceInteForStorage", idMember).BalanceInteForStorage;
            // Only positive balances count: zero, and a null value (whose lifted comparison is
            // false), both return false.
            if (BalanceInteForStorage > 0m)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 通过U8项目包参照，取到服务项目包的ID
        /// 根据项目包的ID查到对应项目包的DTO并返回
        /// </summary>
        [AjaxMethod]
        public ServiceProjectPackageDTO GetServiceProjectPackage(object ID)
        {            
            return (ServiceFactory.getService() as IServiceProjectPackage).FindById(ID);
        }

        /// <summary>
        /// 通过U8服务项目参照，取到服务项目的ID
        /// 根据项目的ID查到对应项目的DTO并返回
        /// </summary>
        [AjaxMethod]
        public ServiceProjectDTO GetServiceProject(object ID)
        {
            return (ServiceFactory.getService() as IServiceProject).FindById(ID);
        }

        [AjaxMethod]
        public StoreDTO GetStore(object ID)
        {
            IStore store = ServiceFactory.getService() as IStore;

            int id;
            // A non-numeric ID leaves id at 0 through TryParse. The first entry of the list is
            // returned, so an empty result throws.
            int.TryParse(Convert.ToString(ID), out id);
            return store.FindList("storetype", " id = " + id)[0] as StoreDTO;
        }

        private bool CodeCanBeChanged()
        {
            var voucherTypeService = (ServiceFactory.getService() as IVoucherTypeService);
            // When this returns false, SetVoucherControlState makes Code read-only.
            return voucherTypeService.IsEditable("AA1060");
        }

        //更新是否可以补写卡
        [AjaxMethod]
        public void UpdateIsWritedCard(string code, object isrewrite)
        {
            this.CurrentService.UpdateIsWritedCard(code, isrewrite);
        }

        /// <summary>
        /// 传账户参数的SysID以及字段名
        /// 取到对应的是设置或否设置
        /// </summary>
        [AjaxMethod]
        public string GetICAccinformation(string sysID, string name)
        {
            IAccountOptionService iaccountinfo = ServiceFactory.getService() as IAccountOptionService;
            AccInformationDTO result = iaccountinfo.GetAccountInfo(sysID, name);
            // A missing option yields an empty string rather than null.
            if (result != null)
                return result.Value;
            else
                return string.Empty;
        }

        //验证是否与会员类型冲突，如会员类型不能制实体卡，返回true
        [AjaxMethod]
        public bool CheckMemberCardType(string cardcode)
        {
            return this.CurrentService.CheckMemberCardType(cardcode);
        }

        //检查启用子系统业务操作期间会否小于等于本系统最后启用期间
        [AjaxMethod]
        public bool WhetherBizTerminalAfterFunctionEnablePeriod()
        {
            // Same Member-subsystem period check the storage helpers use, exposed to the client
            // script.
            return periodService.WhetherBizTerminalAfterFunctionEnablePeriod("Member");
        }

        /// <summary>
        /// 同步U会员
        /// </summary>
        [AjaxMethod]
        public object SyncUMember(string memberIDs)
        {
            // Passes the given memberIDs together with the field name "ID" and returns the
            // service's result to the client.
            return (ServiceFactory.getService() as IMember).SyncUMember(memberIDs,"ID");
        }
        #endregion
    }
}
#pragma warning restore 1591
