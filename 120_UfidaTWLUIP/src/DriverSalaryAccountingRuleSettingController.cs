/*
 * Drives an editable grid of driver salary accounting rule settings, built on the generic
 * score-matching rule setting controller. It supplies the business code, view title and client
 * script to the base class, and sets grid and toolbar state from the user's period-over flag and
 * per-operation privileges. Delete requests run the base action inside a registered mutex, and the
 * chosen page size is saved per user and table template.
 */
using System;
using Ufida.T.BAP.Base;
using Ufida.T.BAP.Web.Base;
using Ufida.T.BAP.Web.Base.Attribute;
using Ufida.T.BAP.Web.Base.AjaxAction;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.QueryExt.Interface;
using Ufida.T.PBC.DTO;
using Ufida.T.WL.DTO;
using Ufida.T.WL.Interface;

namespace Ufida.T.WL.UIP
{
    [ClientObject("Ufida.T.WL.Client.DriverSalaryAccountingRuleSettingEditList")]
    public class DriverSalaryAccountingRuleSettingController : Ufida.T.PBC.UIP.ScoreMatchingRuleSettingController<IDriverSalaryAccountingRuleSetting, DriverSalaryAccountingRuleSettingDTO, DriverSalaryAccountingRuleSettingWeiDuList>, IPaging
    {

        /// <summary>
        /// Both services are resolved when the controller is constructed; the `as` casts leave a
        /// field null if the factory returns an object of another type.
        /// </summary>
        private ISearchService searchService = ServiceFactory.getService() as ISearchService;
        private IDriverSalaryAccountingRuleSetting Service = (ServiceFactory.getService() as IDriverSalaryAccountingRuleSetting);

        private String businessCode = "WL30";
        private String viewTitle = "司机工资核算规则";

        protected override String getBusinessCode()
        {
            return businessCode;
        }
        
        protected override string getViewTitle()
        {
            return viewTitle;
        }

        protected override void ImportJsFile()
        {
            base.ImportJsFile();
            this.AddJsFile("FI/WL/DriverSalaryAccountingRuleSetting/JS/DriverSalaryAccountingRuleSettingEditList.js");
        }

		/// <summary>
		/// Copying and inserting are always turned off. If the period is over, the grid is
		/// read-only and the delete and audit functions are hidden, whatever the user's privileges;
		/// otherwise each privilege switches its own grid flag and toolbar function.
		/// </summary>
		protected override void SetToolbarState()
        {

            base.GridInfo.AllowInsert = false;
            base.GridInfo.AllowCopyNew = false;  //复制
            if (base.BusinessContext.UserInfo.IsPeriodOver)
            {
                base.UiFunction.SetFunction("Delete,Audit,Unaudit", FunctionState.Hidden);
                base.GridInfo.AllowAdd = false;
                base.GridInfo.AllowDelete = false;
                base.GridInfo.ReadOnly = true;
            }
            else
            {
                bool bolAddPrivilege = base.PrivilegeManager.HasPrivilegeByOperation("Add");
                base.GridInfo.AllowAdd = bolAddPrivilege; //新增
                base.UiFunction.SetFunction("BatchInsert", bolAddPrivilege ? FunctionState.Enabled : FunctionState.Disabled);
                bool bolEditPrivilege = base.PrivilegeManager.HasPrivilegeByOperation("Edit");
                base.bolEditPrivilege = bolEditPrivilege;
                // The grid stays editable if the user can either add or edit. For example, Add
                // granted and Edit denied gives ReadOnly = false.
                base.GridInfo.ReadOnly = !(bolAddPrivilege || bolEditPrivilege);

                bool bolDeletePrivilege = base.PrivilegeManager.HasPrivilegeByOperation("Delete");
                base.GridInfo.AllowDelete = bolDeletePrivilege; //删除
                base.UiFunction.SetFunction("Delete", bolDeletePrivilege ? FunctionState.Enabled : FunctionState.Disabled);
            }

        }


        protected override void BeforeProcessEnd()
        {
            base.BeforeProcessEnd();
        }

        protected override void LoadRef()
        {
            base.LoadRef();
        }




        /// <summary>
        /// Only the Delete action is wrapped in mutex "05". It is registered before the base call,
        /// so the base delete runs while the mutex is held; every other action goes straight to the
        /// base.
        /// </summary>
        protected override void ExecuteAjaxAction(AjaxActionContext ctx)
        {
            if (base.Action == "Delete")
            {
                base.MutexManager.RegisterMutex("05");
                try
                {
                    base.ExecuteAjaxAction(ctx);
                }
                finally
                {
                    // The mutex is cleared whether the base call returns normally or throws.
                    base.MutexManager.ClearMutex("05");
                }
            }
            else
            {
                base.ExecuteAjaxAction(ctx);
            }
        }
        /// <summary>
        /// 存储点击每页显示多少条设置的数值
        /// </summary>
        public override void UpdateCurrentPageSize(int defaultPageSize)
        {
            IFindDataService findDataService = base.ServiceObj as IFindDataService;
            // A null template name falls back to the fixed grid name, so the setting is still
            // stored under a stable key.
            string tableTemplateName = base.TableTemplateName == null ? "DriverSalaryAccountingRuleSetting" : base.TableTemplateName;
            // The page size is stored per user ID and template name, so each user keeps their own
            // setting for this grid.
            findDataService.UpdateGridPageSizeParam(base.UserInfo.UserID, tableTemplateName, defaultPageSize);
        }
    }
}
