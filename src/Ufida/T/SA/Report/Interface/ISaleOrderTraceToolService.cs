using System.Collections.Generic;
using System.Data;
using Ufida.T.EAP.QueryExt.DTO;

namespace Ufida.T.SA.Report.Interface
{
    /// <summary>
    /// 销售追溯工具服务
    /// </summary>
    public interface ISaleOrderTraceToolService
    {
        /// <summary>
        /// 递归查询营销组织层级子孙营销组织: the condition on fieldName that takes the marketing
        /// organs of the search plan and their descendants.
        /// </summary>
        string GetChildMarketingOrganSql(string fieldName, string where, SearchPlanInfo searchPlanInfo);

        /// <summary>
        /// 销售是否启用审批流
        /// </summary>
        bool IsSAWorkFlow();

        /// <summary>
        /// 采购是否启用审批流
        /// </summary>
        bool IsPUWorkFlow();

        /// <summary>
        /// 销售明细: one page (pageIndex from 0, pageSize rows, sorted by orderFields) of the trace
        /// rows the query parameters (TreeNodeType, ID, TreeWhereOql, ...) select, with the number
        /// of pages and rows.
        /// </summary>
        DataTable FindSaleInfor(Dictionary<string, object> queryParameters, int pageSize, int pageIndex, out int totalPage, out int totalCount, string orderFields);

        /// <summary>
        /// 销售单据: as FindSaleInfor, the vouchers, of the voucher types given (IDs separated by
        /// ','; empty for all).
        /// </summary>
        DataTable FindSaleVoucher(string voucherType, Dictionary<string, object> queryParameters, int pageSize, int pageIndex, out int totalPage, out int totalCount, string orderFields);

        /// <summary>
        /// 采购明细: one page (pageIndex from 0, pageSize rows, sorted by orderFields) of the trace
        /// rows the query parameters (TreeNodeType, ID, TreeWhereOql, ...) select, with the number
        /// of pages and rows.
        /// </summary>
        DataTable FindPurchaseInfor(Dictionary<string, object> queryParameters, int pageSize, int pageIndex, out int totalPage, out int totalCount, string orderFields);

        /// <summary>
        /// 采购单据: as FindPurchaseInfor, the vouchers, of the voucher types given (IDs separated by
        /// ','; empty for all).
        /// </summary>
        DataTable FindPurchaseVoucher(string voucherType, Dictionary<string, object> queryParameters, int pageSize, int pageIndex, out int totalPage, out int totalCount, string orderFields);

        /// <summary>
        /// 产品明细: one page (pageIndex from 0, pageSize rows, sorted by orderFields) of the trace
        /// rows the query parameters (TreeNodeType, ID, TreeWhereOql, ...) select, with the number
        /// of pages and rows.
        /// </summary>
        DataTable FindProductInfor(Dictionary<string, object> queryParameters, int pageSize, int pageIndex, out int totalPage, out int totalCount, string orderFields);

        /// <summary>
        /// 产品单据: as FindProductInfor, the vouchers, of the voucher types given (IDs separated by
        /// ','; empty for all).
        /// </summary>
        DataTable FindProductVoucher(string voucherType, Dictionary<string, object> queryParameters, int pageSize, int pageIndex, out int totalPage, out int totalCount, string orderFields);

        /// <summary>
        /// 领料明细: one page (pageIndex from 0, pageSize rows, sorted by orderFields) of the trace
        /// rows the query parameters (TreeNodeType, ID, TreeWhereOql, ...) select, with the number
        /// of pages and rows.
        /// </summary>
        DataTable FindSupplyInfor(Dictionary<string, object> queryParameters, int pageSize, int pageIndex, out int totalPage, out int totalCount, string orderFields);

        /// <summary>
        /// 领料单据: as FindSupplyInfor, the vouchers, of the voucher types given (IDs separated by
        /// ','; empty for all).
        /// </summary>
        DataTable FindSupplyVoucher(string voucherType, Dictionary<string, object> queryParameters, int pageSize, int pageIndex, out int totalPage, out int totalCount, string orderFields);

        /// <summary>
        /// 委托明细: one page (pageIndex from 0, pageSize rows, sorted by orderFields) of the trace
        /// rows the query parameters (TreeNodeType, ID, TreeWhereOql, ...) select, with the number
        /// of pages and rows.
        /// </summary>
        DataTable FindConsignInfor(Dictionary<string, object> queryParameters, int pageSize, int pageIndex, out int totalPage, out int totalCount, string orderFields);

        /// <summary>
        /// 委托单据: as FindConsignInfor, the vouchers, of the voucher types given (IDs separated by
        /// ','; empty for all).
        /// </summary>
        DataTable FindConsignVoucher(string voucherType, Dictionary<string, object> queryParameters, int pageSize, int pageIndex, out int totalPage, out int totalCount, string orderFields);

        /// <summary>
        /// 委托发料明细: one page (pageIndex from 0, pageSize rows, sorted by orderFields) of the trace
        /// rows the query parameters (TreeNodeType, ID, TreeWhereOql, ...) select, with the number
        /// of pages and rows.
        /// </summary>
        DataTable FindConsignIssuanceInfor(Dictionary<string, object> queryParameters, int pageSize, int pageIndex, out int totalPage, out int totalCount, string orderFields);

        /// <summary>
        /// 委托发料单据: as FindConsignIssuanceInfor, the vouchers, of the voucher types given (IDs separated by
        /// ','; empty for all).
        /// </summary>
        DataTable FindConsignIssuanceVoucher(string voucherType, Dictionary<string, object> queryParameters, int pageSize, int pageIndex, out int totalPage, out int totalCount, string orderFields);

        /// <summary>
        /// 其他出入库明细: one page (pageIndex from 0, pageSize rows, sorted by orderFields) of the trace
        /// rows the query parameters (TreeNodeType, ID, TreeWhereOql, ...) select, with the number
        /// of pages and rows.
        /// </summary>
        DataTable FindOtherStockInfor(Dictionary<string, object> queryParameters, int pageSize, int pageIndex, out int totalPage, out int totalCount, string orderFields);

        /// <summary>
        /// 其他出入库单据: as FindOtherStockInfor, the vouchers, of the voucher types given (IDs separated by
        /// ','; empty for all).
        /// </summary>
        DataTable FindOtherStockVoucher(string voucherType, Dictionary<string, object> queryParameters, int pageSize, int pageIndex, out int totalPage, out int totalCount, string orderFields);
    }
}
