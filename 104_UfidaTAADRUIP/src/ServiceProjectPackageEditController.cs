/*
 * Card controller for service project packages, whose Details body table holds the package's
 * service projects. It adds two client scripts, wires header and body handler names, and passes
 * the detail table and grid names to the client object. It also limits both service project
 * columns to records not disabled. Ajax methods let the client look up which projects a package
 * cites, ask the package service about disabling a package, and load several service projects at
 * once from selected rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Ufida.T.AA.DR.Interface;
using Ufida.T.AA.DR.DTO;
using Ufida.T.AA.UIP;
using Ufida.T.EAP.Domains;

using Ufida.T.BAP.Web.BaseInfo.Card;
using Ufida.T.AA.DTO;
using AjaxPro;
using Ufida.T.EAP.SystemObject;
using Ufida.T.BAP.Web.Base;
using Ufida.T.BAP.Web.Base.Attribute;
using System.Web.SessionState;
using Ufida.T.UIP.Util;
using Ufida.T.BAP.Web.Base.AjaxAction;
using Ufida.T.EAP.SystemObject.MelverelGrid;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.Aop;
namespace Ufida.T.AA.DR.UIP
{
    [ClientObject("Ufida.T.AA.DR.Client.ServiceProjectPackageEdit")]
    public class ServiceProjectPackageEditController : BaseInfoCardController<IServiceProjectPackage, ServiceProjectPackageDTO>
    {       
        /// <summary>
        /// Details names the body table in the voucher template and Details_div names the grid on
        /// the client; SetRegisterClientObjectParam sends both to the client object.
        /// </summary>
        protected string voucherDetailName = "Details";
        protected string detailGridName = "Details_div";

        /// <summary>
        /// 明细表格名称
        /// </summary>
        protected string DetailGridName
        {
            get { return detailGridName; }
        }
        /// <summary>
        /// 单据明细表体名称
        /// </summary>
        protected string VoucherDetailName
        {
            get { return voucherDetailName; }
        }

        protected override void SetToolbarState()
        {
            
        }

        /// <summary>
        /// 设置表头状态
        /// </summary>
        protected override void SetVoucherState()
        {
        }

        /// <summary>
        /// 设置表体状态
        /// </summary>
        protected override void SetVoucherControlState()
        {
        }

        protected override void InitVoucher()
        {
            base.InitVoucher();
            var ValidPeriod = this.VoucherInfo.FindLabelControl("ValidPeriod");
            // After the base voucher is built, the client function OnValidPeriodKeyUp is attached
            // to the ValidPeriod field's key-up event.
            ValidPeriod.SetFieldValue("onkeyup", "OnValidPeriodKeyUp()");
        }
        protected override void InitStaticVoucherTemplate()
        {
            base.InitStaticVoucherTemplate();
            // Runs after the base template so the Details table exists; AllowCopyNew is then
            // switched off for that table.
            this.VoucherInfo.FindTable(VoucherDetailName).AllowCopyNew = false;
        }

        protected override void ImportJsFile()
        {
            base.ImportJsFile();
            this.AddJsFile("BaseInfo/DR/ServiceProjectPackage/Js/ServiceProjectPackageEditController.js");
            this.AddJsFile("BaseInfo/DR/js/AADR-resx.js");
        }
        public override void SetDTO(ServiceProjectPackageDTO dto)
        {
            base.SetDTO(dto);
        }

        protected override void RegisterClientEvent()
        {
            base.RegisterClientEvent();
            this.VoucherInfo.SetFieldValue("OnControlDataCheck", "CtlDataCheck"); //扩展本张单据各控件失去焦点时的事件,主表头失去焦点时触发（控件级事件）
            this.VoucherInfo.SetFieldValue("OnValueChange", "ValueChangedHandler");//触发本单据（整表）参照值发生变化的事件
            this.VoucherInfo.SetFieldValue("OnBodyRefChanged", "BodyRefChangedHandler"); //点击一个单元弹出一个参照后，选择了参照中任意一个记录
            this.VoucherInfo.SetFieldValue("OnBodyValueChange", "BodyValueChangeHandler");
            this.VoucherInfo.SetFieldValue("OnBodyRefClicked", "OnVoucherBodyRefClicked");
        }


        protected override void SetRegisterClientObjectParam(Dictionary<string, string> param)
        {
            base.SetRegisterClientObjectParam(param);
            // Dictionary.Add throws if the base method has already added either key.
            param.Add("detailGridName", DetailGridName);
            param.Add("voucherDetailName", VoucherDetailName);
        }

        protected override void RegisterAjaxMethod()
        {
            base.RegisterAjaxMethod();
        }

        protected override void LoadRef()
        {
            base.LoadRef();
            string WhereSql = "  and ServiceProjectDTO.disabled = 0 ";
            var table = this.VoucherInfo.FindTable(VoucherDetailName);
            var sp = table.FindColumn("ServiceProject");
            // Both the name and the code columns get this filter, so disabled service projects
            // can't be picked either way.
            sp.DropDownWhere += WhereSql;
            sp.RefWhere += WhereSql;
            var spCode = table.FindColumn("ServiceProjectCode");
            spCode.DropDownWhere += WhereSql;
            spCode.RefWhere += WhereSql;
        }

        #region 获得套餐中已引用的服务项目

        /// <summary>
        /// 获得套餐中已引用的服务项目
        /// </summary>
        /// <param name="packID"></param>
        /// <returns></returns>
        [AjaxMethod]
        public string FindCite(int packID)
        {
            // Delegates to the package service and passes the returned string to the client as is.
            return (ServiceFactory.getService() as IServiceProjectPackage).FindCite(packID);
        }
        #endregion

        #region 确认禁用相关判断
        /// <summary>
        /// 确认禁用相关判断
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        [AjaxMethod]
        public string ProjectDisable(ServiceProjectPackageDTO dto)
        {
            return (ServiceFactory.getService() as IServiceProjectPackage).ProjectDisable(dto);
        }
        #endregion

        [AjaxMethod]
        public IList GetMultiProject(List<Ufida.T.EAP.Domains.DTO> sendDTOArray)
        {
            // A null or empty selection returns null instead of querying with an empty id list.
            if (sendDTOArray == null || sendDTOArray.Count == 0)
            {
                return null;
            }

            StringBuilder strWhere = new StringBuilder();
            strWhere.Append("id in (");
            for (int i = 0; i < sendDTOArray.Count; i++)
            {
                long projectId;
                // An IdProject that does not parse leaves projectId at 0, so 0 is added to the
                // list. Example: values 5, x and 7 build id in (5,0,7).
                long.TryParse(Convert.ToString(sendDTOArray[i].GetFieldValue("IdProject")), out projectId);
                strWhere.Append(projectId.ToString() + ",");
            }
            // Drops the trailing comma; the loop has run at least once because empty input
            // returned earlier.
            strWhere.Remove(strWhere.Length - 1, 1);
            strWhere.Append(")");
            // FindList gets an empty string as its first argument and the id list built above as
            // the filter.
            return (ServiceFactory.getService() as IServiceProject).FindList(string.Empty, strWhere.ToString());
        }
    }
}
