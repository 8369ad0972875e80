using System;
using System.Collections.Generic;
using System.Data;
using Ufida.T.BAP.Base;
using Ufida.T.BAP.Web.Base;
using Ufida.T.BAP.Web.Base.AjaxAction;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Interface;

namespace Ufida.T.BAP.Web.BaseInfo.List
{
    /// <summary>
    /// The controller of a base-information list (the records of one archive, e.g. members) kept
    /// by the service TService. The page's actions post the page wanted (PageIndex, PageSize); an
    /// action the list does not handle itself answers with that page of the records of SearchSql,
    /// in the user's column set.
    /// </summary>
    public abstract class BaseInfoListController<TService, TDTO> : ControllerBase
        where TService : class, IEntityFindService<TDTO>
        where TDTO : DTO
    {
        private const int DefaultPageSize = 20;
        private int pageSize;

        protected BaseInfoListController()
        {
            SearchSql = " 1=1 ";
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

        /// <summary>
        /// The list's DTO name (MemberDTO), also the name of its column set.
        /// </summary>
        protected string DTOName
        {
            get { return typeof(TDTO).Name; }
        }

        /// <summary>
        /// The list's search: its system's id, its voucher and "Search" (AADR_MemberSearch).
        /// </summary>
        protected virtual string SearchName
        {
            get { return GetQueryString("sysId") + "_" + DTOName.Substring(0, DTOName.Length - 3) + "Search"; }
        }

        /// <summary>
        /// The condition (and order) of the records listed.
        /// </summary>
        protected string SearchSql { get; set; }

        /// <summary>
        /// The sort of the user's column set ("Code asc, Name desc"); empty when it sets none.
        /// </summary>
        protected string ColumnSetOrderSql
        {
            get
            {
                IColumnSetService service = ServiceFactory.getService() as IColumnSetService;
                return UserInfo == null ? string.Empty : service.GetSortClauseFromColumnSet(UserInfo.UserID, DTOName) ?? string.Empty;
            }
        }

        /// <summary>
        /// The order clause of the column set's sort; empty when it sets none.
        /// </summary>
        protected string OrderSql
        {
            get
            {
                string order = ColumnSetOrderSql;
                return string.IsNullOrEmpty(order) ? string.Empty : " order by " + order;
            }
        }

        /// <summary>
        /// The page shown, 0 for the first.
        /// </summary>
        protected int PageIndex { get; set; }

        /// <summary>
        /// The rows a page shows: the size the user last chose, else 20.
        /// </summary>
        protected int PageSize
        {
            get
            {
                if (pageSize <= 0)
                {
                    object saved = TPContext.Current.Session[PageSizeKey];
                    pageSize = saved is int ? (int)saved : DefaultPageSize;
                }
                return pageSize;
            }
            set { pageSize = value; }
        }

        private string PageSizeKey
        {
            get { return "ListPageSize_" + DTOName; }
        }

        /// <summary>
        /// Keeps the page size as the user's choice for the list.
        /// </summary>
        protected void UpdatePageSize()
        {
            if (PageSize > 0)
            {
                TPContext.Current.Session[PageSizeKey] = PageSize;
            }
        }

        /// <summary>
        /// Sets SearchSql to the records the list shows.
        /// </summary>
        protected virtual void InitSearchSql()
        {
            SearchSql = " 1=1 ";
        }

        /// <summary>
        /// Sets the states of the list's functions.
        /// </summary>
        protected virtual void SetState()
        {
        }

        /// <summary>
        /// The page (PageIndex, PageSize) of the records of the condition, with the fields listed.
        /// </summary>
        public virtual UFTable FindPage(string selectedFields, string whereOql)
        {
            UFTable all = CurrentService.FindTable(selectedFields, whereOql);
            if (all == null || all.DataTable == null)
            {
                return new UFTable();
            }
            DataTable page = all.DataTable.Clone();
            int first = PageIndex * PageSize;
            for (int i = first; i < all.DataTable.Rows.Count && i < first + PageSize; i++)
            {
                page.ImportRow(all.DataTable.Rows[i]);
            }
            return new UFTable(page);
        }

        /// <summary>
        /// Takes the page posted (PageIndex, PageSize) and sets SearchSql.
        /// </summary>
        protected override void InitAjaxProcess(Dictionary<string, object> data)
        {
            if (data.ContainsKey("PageIndex"))
            {
                PageIndex = Convert.ToInt32(data["PageIndex"]);
            }
            if (data.ContainsKey("PageSize"))
            {
                PageSize = Convert.ToInt32(data["PageSize"]);
            }
            InitSearchSql();
        }

        protected override void ExecuteAjaxAction(AjaxActionContext ctx)
        {
            if (ctx.ResponseData.Data == null)
            {
                ctx.ResponseData.Data = FindPage(ColumnSetHelp.GetSelectFieldsByColumnSet(DTOName, DTOName, BusinessCode), SearchSql);
            }
        }
    }
}
