/*
 * Runs the service project edit card on top of the base card controller. RegisterEvent gets a
 * mutex task ID for this function and writes a client ClearMutex script, which calls back into the
 * AJAX ClearMutex method to release the lock. LoadRef limits the Inventory reference to items not
 * yet linked to a service project, and also admits sale items when an account option is "1".
 */
using System;

using Ufida.T.AA.DR.Interface;
using Ufida.T.AA.DR.DTO;
using Ufida.T.AA.UIP;
using Ufida.T.EAP.Domains;
using Ufida.T.BAP.Web.BaseInfo.Card;

using Ufida.T.EAP.DataStruct;
using AjaxPro;
using Ufida.T.SM.AccountOption.Interface;
using Ufida.T.EAP.Mutex.Interface;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.BAP.Web.Base.Attribute;
using Ufida.T.BAP.Web.Base;
namespace Ufida.T.AA.DR.UIP
{
    [ClientObject("Ufida.T.AA.DR.Client.ServiceProjectEdit")]
    public class ServiceProjectController : BaseInfoCardController<IServiceProject, ServiceProjectDTO>
    {
        #region 互斥
        /// <summary>
        /// The same mutex service both registers the task in RegisterEvent and clears it in
        /// ClearMutex.
        /// </summary>
        private IMutex mutexService = ServiceFactory.getService() as IMutex;

        #endregion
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
        protected override void ImportJsFile()
        {
            base.ImportJsFile();
            this.AddJsFile("BaseInfo/DR/ServiceProject/Js/ServiceProjectEditController.js");
        }
        protected override void InitVoucher()
        {
            base.InitVoucher();
            var ValidPeriod = this.VoucherInfo.FindLabelControl("ValidPeriod");
            // Ties the ValidPeriod field's keyup event to the client handler OnValidPeriodKeyUp.
            ValidPeriod.SetFieldValue("onkeyup", "OnValidPeriodKeyUp()");
        }
        protected override void RegisterEvent()
        {
            base.RegisterEvent();
            #region 互斥
            string groupCode = string.Empty;
            // Appends "01" to the business code, so code "X" gives "X01". The same code has to
            // reach ClearMutex.
            string functionCode = this.BusinessCode+"01";
            //功能节点权限判断
            string taskid = this.mutexService.GetTaskID(groupCode, PageTitle, functionCode);
            //注册此功能TaskID,用于离开此功能时，清空互斥
            this.mutexService.RegisterFunctionByTask(groupCode, functionCode, taskid);  //ajax

            // Writes taskid and functionCode into the page script so the client releases this
            // exact lock. The braces are doubled to escape string.Format.
            base.JsRender.Add(string.Format("function ClearMutex() {{TAjax.ClearMutex('{0}','{1}');}}", taskid, functionCode));
            #endregion
        }

        protected override void LoadRef()
        {
            base.LoadRef();
            string whereSql = string.Empty;
            SM.AccountInfo.DTO.AccInformationDTO memberValueDTO = (ServiceFactory.getService() as IAccountOptionService).GetAccountInfo("RE", "Member_SaleInventoryCard");
            string userfreeitem = string.Empty;
            // Builds ten conditions, userfreeitem0 through userfreeitem9 = 0.
            for (int i = 0; i < 10; i++)
            {
                userfreeitem = userfreeitem +" and userfreeitem" + i.ToString() + " = 0";
            }
            // Value "1" admits sale items as well as labor cost items. Both branches exclude
            // serial-numbered inventories and those already in AA_ServiceProject.
            if (memberValueDTO.Value == "1")
            {
                whereSql = " and (IsLaborCost = 1 or IsSale = 1) and IsSerialNumber = 0 " + userfreeitem
                    + " and id not in(SELECT IdInventory FROM AA_ServiceProject) ";
            }
            else
            {
                whereSql = " and IsLaborCost = 1 and IsSerialNumber = 0 " + userfreeitem
                    + " and id not in(SELECT IdInventory FROM AA_ServiceProject) ";
            }
            var label = this.VoucherInfo.FindLabelControl("Inventory");
            // The filter goes on both the dropdown and the full reference so the two lists match.
            // It starts with " and" so it joins the existing conditions.
            label.DropDownWhere += whereSql;
            label.RefWhere += whereSql;
        }

        public override void SetDTO(ServiceProjectDTO dto)
        {
            base.SetDTO(dto);
        }
        [AjaxMethod]
        public bool ClearMutex(object taskID, string functionCode)
        {
            //清互斥
            bool isSucceed = true;
            // Any exception from the mutex service is caught, and the client gets false.
            try
            {
                this.mutexService.ClearMutex(taskID.ToString(), functionCode);
            }
            catch (Exception ex)
            {
                isSucceed = false;
            }
            return isSucceed;
        }
    }
}
