using System;
using System.Collections.Generic;
using System.Linq;
using AjaxPro;
using Ufida.T.BAP.Base;
using Ufida.T.BAP.Web.Base;
using Ufida.T.BAP.Web.Base.AjaxAction;
using Ufida.T.BAP.Web.Manager;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.SystemObject;
using Ufida.T.PBC.Interface;
using DomainDTO = Ufida.T.EAP.Domains.DTO;

namespace Ufida.T.PBC.UIP
{
    /// <summary>
    /// The controller of an edit list of rules (or prices) of a business (getBusinessCode, e.g.
    /// "WL30"): one grid whose rows are edited in place. The page's Delete action deletes the
    /// posted rows (IDs); Export answers with the rows of SearchSql in OrderSql, with the fields
    /// of ColumnFields; any other action answers with the rows of SearchSql.
    /// </summary>
    public abstract class ScoreMatchingRuleSettingController<TService, TDTO, TWeiDu> : ControllerBase
        where TService : class, IScoreMatchingRuleSetting<TDTO, TWeiDu>, IEntityService<TDTO>, IEntityFindService<TDTO>
        where TDTO : DomainDTO
        where TWeiDu : DomainDTO
    {
        private TableInfo gridInfo;
        private PrivilegeManager privilegeManager;
        private MutexManager mutexManager;
        private readonly List<KeyValuePair<string, string>> footers = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Whether the user may edit the grid's rows.
        /// </summary>
        protected bool bolEditPrivilege;

        protected ScoreMatchingRuleSettingController()
        {
            SearchSql = " 1=1 ";
        }

        /// <summary>
        /// 后台服务业务号
        /// </summary>
        protected abstract string getBusinessCode();

        /// <summary>
        /// 视图标题 功能名称
        /// </summary>
        protected abstract string getViewTitle();

        protected override string PageTitle
        {
            get { return getViewTitle(); }
        }

        protected TService CurrentService
        {
            get { return ServiceFactory.getService<TService>(); }
        }

        /// <summary>
        /// The service proxy, as whatever service interface the caller names.
        /// </summary>
        protected object ServiceObj
        {
            get { return ServiceFactory.getService(); }
        }

        protected Ufida.T.BAP.Base.BusinessContext BusinessContext
        {
            get { return Ufida.T.BAP.Base.BusinessContext.Current; }
        }

        /// <summary>
        /// The list's template: the DTO's name without "DTO".
        /// </summary>
        protected string TemplateName
        {
            get
            {
                string name = typeof(TDTO).Name;
                return name.EndsWith("DTO") ? name.Substring(0, name.Length - 3) : name;
            }
        }

        /// <summary>
        /// The grid the rows are edited in: the first table of the list's template (an empty grid
        /// when the template has none).
        /// </summary>
        protected TableInfo GridInfo
        {
            get
            {
                if (gridInfo == null)
                {
                    VoucherInfo voucherInfo = (ServiceFactory.getService() as IVoucherService).getVoucherInfo(TemplateName);
                    gridInfo = (voucherInfo == null ? null : voucherInfo.Tables.FirstOrDefault()) ?? new TableInfo();
                }
                return gridInfo;
            }
        }

        /// <summary>
        /// The user's rights on the business.
        /// </summary>
        protected PrivilegeManager PrivilegeManager
        {
            get { return privilegeManager ?? (privilegeManager = new PrivilegeManager(getBusinessCode())); }
        }

        protected MutexManager MutexManager
        {
            get { return mutexManager ?? (mutexManager = new MutexManager(string.Empty, getViewTitle())); }
        }

        /// <summary>
        /// The grid's saved settings (page size, columns); null when the page names none.
        /// </summary>
        protected string TableTemplateName { get; set; }

        /// <summary>
        /// The search whose plan gives the list's condition.
        /// </summary>
        protected string SearchName
        {
            get { return TemplateName + "Search"; }
        }

        /// <summary>
        /// The condition of the rows listed and exported.
        /// </summary>
        protected string SearchSql { get; set; }

        /// <summary>
        /// The order clause ("order by ...") of the rows exported.
        /// </summary>
        protected string OrderSql { get; set; }

        /// <summary>
        /// The fields of the rows exported (select list).
        /// </summary>
        protected string ColumnFields { get; set; }

        /// <summary>
        /// The lines (title, text) shown under the grid.
        /// </summary>
        public IList<KeyValuePair<string, string>> Footers
        {
            get { return footers; }
        }

        protected void AddFooter(string title, string text)
        {
            footers.Add(new KeyValuePair<string, string>(title, text));
        }

        /// <summary>
        /// Adds the reference conditions of the grid's columns.
        /// </summary>
        protected virtual void LoadRef()
        {
        }

        /// <summary>
        /// Sets the states of the list's functions and what may be done in the grid.
        /// </summary>
        protected virtual void SetToolbarState()
        {
        }

        protected override void InitFunction()
        {
            base.InitFunction();
            SetToolbarState();
        }

        /// <summary>
        /// The select list (ColumnFields, also given out as select) of the visible columns of the
        /// grid, as fields of the DTO ("DriverSalaryAccountingRuleSettingDTO.Code"), and their
        /// order clause, empty when the grid sets none.
        /// </summary>
        protected void GetSelectAndOrderSqlByEditTable(out string select, out string order, string tableName, string dtoName)
        {
            IEnumerable<Ufida.T.EAP.SystemObject.MelverelGrid.TableColumnInfo> columns = GridInfo.Columns.Where(c => c.Visible && !string.IsNullOrEmpty(c.Name));
            select = string.Join(",", columns.Select(c => dtoName + "." + c.Name));
            order = string.Empty;
            ColumnFields = select;
        }

        protected override void ExecuteAjaxAction(AjaxActionContext ctx)
        {
            switch (Action)
            {
                case "Delete":
                    object ids;
                    ctx.RequestData.TryGetValue("IDs", out ids);
                    foreach (string id in Convert.ToString(ids).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        TDTO dto = CurrentService.FindById(id);
                        if (dto != null)
                        {
                            CurrentService.Delete(dto);
                        }
                    }
                    break;
                case "Export":
                    ctx.ResponseData.Data = CurrentService.FindTable(ColumnFields, SearchSql + " " + OrderSql);
                    break;
                default:
                    ctx.ResponseData.Data = CurrentService.FindTable(ColumnFields ?? "*", SearchSql);
                    break;
            }
        }

        /// <summary>
        /// 存储点击每页显示多少条设置的数值
        /// </summary>
        [AjaxMethod]
        public virtual void UpdateCurrentPageSize(int defaultPageSize)
        {
            (ServiceObj as IFindDataService).UpdateGridPageSizeParam(UserInfo.UserID, TableTemplateName ?? TemplateName, defaultPageSize);
        }
    }
}
