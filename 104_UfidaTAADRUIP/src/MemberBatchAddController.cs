/*
 * Drives the batch-add card page for members on top of the generic base-info card controller,
 * pairing the IMemberBatchAdd service with MemberBatchAddDTO. It empties the base toolbar and
 * voucher-switch state logic and loads the page scripts. It also limits the person reference,
 * makes the header user-defined fields editable and names the client handlers for reference and
 * value changes. Ajax methods let the client fetch a code rule, generate a member code through the
 * service and check a function permission for the current user, and a Save round trip ends by
 * closing the browser window.
 */
using Ufida.T.AA.DR.DTO;
using Ufida.T.AA.DR.Interface;
using Ufida.T.BAP.Web.Base;
using Ufida.T.BAP.Web.Base.Attribute;
using Ufida.T.BAP.Web.Base.AjaxAction;
using Ufida.T.BAP.Web.BaseInfo.Card;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.EAP.SystemObject;
using Ufida.T.SCM.Base;
using Ufida.T.SM.VoucherSetting.DTO;
using Ufida.T.SM.VoucherSetting.Interface;
using System;
using System.Web;
using AjaxPro;

namespace Ufida.T.AA.DR.UIP
{
    /// <summary>
    /// 会员批增界面
    /// </summary>
    [ClientObject("Ufida.T.AA.DR.Client.MemberBatchAdd")]
    public class MemberBatchAddController : BaseInfoCardController<IMemberBatchAdd, MemberBatchAddDTO>
    {
        /// <summary>
        /// 重写按钮状态的设置
        /// </summary>
        protected override void SetToolbarState()
        { }

        /// <summary>
        /// 重写单据切换按钮状态
        /// </summary>
        protected override void SetVoucherState()
        { }

        /// <summary>
        /// 导入文件
        /// </summary>
        protected override void ImportJsFile()
        {
            base.ImportJsFile();
            this.AddJsFile("BaseInfo/DR/Js/AADR-resx.js");
            this.AddJsFile("BaseInfo/DR/Member/Js/MemberBatchAdd.js");
        }

        /// <summary>
        /// 执行Action
        /// </summary>
        /// <param name="ctx">Web请求的上下文</param>
        protected override void ExecuteAjaxAction(AjaxActionContext ctx)
        {
            base.ExecuteAjaxAction(ctx);
            // Only the Save action closes the window, and only after the base class has run it;
            // every other action leaves the page open.
            if (Action == "Save")
            {
                ctx.ResponseData.Script.Add("window.close();");
            }
        }

        /// <summary>
        /// 设置单据总体模板上控件
        /// </summary>
        protected override void SetVoucherControlState()
        {
            // The header-level user-defined fields of the member DTO come back as one
            // comma-separated string. Each name is looked up as a label control and made editable
            // by setting ReadOnly to 0, and names with no matching control are skipped.
            string strFields = SCMUserDefineField.GetUserDefineFields("Member", "MemberDTO", string.Empty, string.Empty, UserDefineFieldsEnum.BHeader, false, false);
            string[] astrFields = strFields.Split(',');
            foreach (string field in astrFields)
            {
                LabelControlInfo lbcOrg = VoucherInfo.FindLabelControl(field);
                if (null != lbcOrg)
                {
                    lbcOrg.SetFieldValue("ReadOnly", 0);
                }
            }
        }

        /// <summary>
        /// 初始化静态单据模板。
        /// </summary>
        protected override void InitStaticVoucherTemplate()
        {
            base.InitStaticVoucherTemplate();
            LabelControlInfo lbcMemberType = VoucherInfo.FindLabelControl("MemberType");
            if (null != lbcMemberType)
            {
                // Sizes the page opened from this reference for adding a new member type to 940 by
                // 560 pixels.
                lbcMemberType.SetFieldValue("refAddPageHeight", "560px");
                lbcMemberType.SetFieldValue("refAddPageWidth", "940px");
            }
        }

        /// <summary>
        /// 加载参照
        /// </summary>
        protected override void LoadRef()
        {
            base.LoadRef();
            //只能选择业务员类型为“通用人员”或“销售员”并且未停用的人员
            string strWhere = " and (IsSalesman=1 OR IsNavigator=1) and disabled=0 ";
            LabelControlInfo lbcPerson = VoucherInfo.FindLabelControl("Person");
            // The same filter is appended to both the drop-down and the reference window, so both
            // ways of picking a person show the same restricted set. The leading "and" extends the
            // base condition instead of replacing it.
            lbcPerson.DropDownWhere += strWhere;
            lbcPerson.RefWhere += strWhere;
        }

        /// <summary>
        /// 注册控件上面的事件
        /// </summary>
        protected override void RegisterClientEvent()
        {
            base.RegisterClientEvent();
            // Binds the voucher's reference-change and value-change events to client functions
            // with these names.
            VoucherInfo.OnRefChanged = "OnRefChangedHandler";
            VoucherInfo.OnValueChange = "OnValueChangeHandler";

        }

        /// <summary>
        /// 获得单据类型
        /// </summary>
        /// <returns></returns>
        [AjaxMethod]
        public VoucherTypeDTO GetVoucherTypeDTO()
        {
            // Resolves the voucher type service from the factory on each call and returns the code
            // rule for this fixed type code.
            IVoucherTypeService service = ServiceFactory.getService() as IVoucherTypeService;
            return service.GetCodeRule("AA1060");
        }
        /// <summary>
        /// 生成编码
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        [AjaxMethod]
        public string GetMemberCode(MemberBatchAddDTO dto)
        {
            // Passes the DTO posted by the client to the card's service, which generates the code.
            return CurrentService.GetMemberCode(dto);
        }

        /// <summary>
        /// 获得功能权限
        /// </summary>
        /// <returns></returns>
        [AjaxMethod]
        public bool GetHoldFunctionAuth(string menucode, string functionName)
        {
            // Starts as false, so a missing user ID returns no permission without calling the
            // service.
            bool _isHasAuth = false;
            string userID = this.UserInfo.UserID;
            if (!string.IsNullOrEmpty(userID))
            {
                _isHasAuth = iHoldFunctionAuthService.IsHasAuth(userID, menucode, functionName);
            }
            return _isHasAuth;
        }
        /// <summary>
        /// 功能权限服务
        /// </summary>
        IHoldFunctionAuthService iHoldFunctionAuthService = ServiceFactory.getService() as IHoldFunctionAuthService;
    }
}
