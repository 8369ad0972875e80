using System.Collections.Generic;
using System.Data;
using Ufida.T.EAP.Data;

namespace Ufida.T.MP.Interface.Report
{
    /// <summary>
    /// Tracing queries for production orders. Each of the purchase, product and supply areas has a
    /// pair of methods: one finds plan documents by condition, the other finds the related vouchers
    /// for the given voucher type IDs. Every query is paged; the total page count and total record
    /// count come back through out parameters, and rows are sorted by orderFields. Pass the same
    /// pageSize on every call so that page numbers stay consistent with the reported pageCount.
    /// </summary>
    public interface IManufactureOrderTraceToolService
    {
        /// <summary>
        /// 根据条件查询出计划单
        /// </summary>
        /// <param name="queryParameters">查询条件</param>
        /// <param name="pageSize">一页显示的条数</param>
        /// <param name="pageIndex">当前页数</param>
        /// <param name="pageCount">总页数</param>
        /// <param name="totalCount">总记录数</param>
        /// <param name="orderFields">根据orderFields排序</param>
        DataTable FindPurchaseInfor(Dictionary<string, object> queryParameters, int pageSize, int pageIndex,out int pageCount,out int totalCount,string orderFields);

        /// <summary>
        /// 根据计划单查出到料数据
        /// </summary>
        /// <param name="queryParameters">查询字段</param>
        /// <param name="pageSize">一页显示的条数</param>
        /// <param name="pageIndex">当前页数</param>
        /// <param name="pageCount">总页数</param>
        /// <param name="totalCount">总记录数</param>
        /// <param name="orderFields">根据orderFields排序</param>
        DataTable FindPurchaseVoucher(string voucherTypeIds, Dictionary<string, object> queryParameters, int pageSize, int pageIndex, out int pageCount, out int totalCount, string orderFields);


        /// <summary>
        /// 根据条件查询出计划单
        /// </summary>
        /// <param name="queryParameters">查询字段</param>
        /// <param name="pageSize">一页显示的条数</param>
        /// <param name="pageIndex">当前页数</param>
        /// <param name="pageCount">总页数</param>
        /// <param name="totalCount">总记录数</param>
        /// <param name="orderFields">根据orderFields排序</param>
        DataTable FindProductInfor(Dictionary<string, object> queryParameters, int pageSize, int pageIndex, out int pageCount, out int totalCount, string orderFields);

        /// <summary>
        /// 根据计划单查出生产数据
        /// </summary>
        /// <param name="queryParameters">查询字段</param>
        /// <param name="pageSize">一页显示的条数</param>
        /// <param name="pageIndex">当前页数</param>
        /// <param name="pageCount">总页数</param>
        /// <param name="totalCount">总记录数</param>
        /// <param name="orderFields">根据orderFields排序</param>
        DataTable FindProductVoucher(string voucherTypeIds, Dictionary<string, object> queryParameters, int pageSize, int pageIndex, out int pageCount, out int totalCount, string orderFields);


        /// <summary>
        /// 根据条件查询出计划单
        /// </summary>
        /// <param name="queryParameters">查询字段</param>
        /// <param name="pageSize">一页显示的条数</param>
        /// <param name="pageIndex">当前页数</param>
        /// <param name="pageCount">总页数</param>
        /// <param name="totalCount">总记录数</param>
        /// <param name="orderFields">根据orderFields排序</param>
        DataTable FindSupplyInfor(Dictionary<string, object> queryParameters, int pageSize, int pageIndex, out int pageCount, out int totalCount, string orderFields);

        /// <summary>
        /// 根据计划单查出生产数据
        /// </summary>
        /// <param name="queryParameters">查询字段</param>
        /// <param name="pageSize">一页显示的条数</param>
        /// <param name="pageIndex">当前页数</param>
        /// <param name="pageCount">总页数</param>
        /// <param name="totalCount">总记录数</param>
        /// <param name="orderFields">根据orderFields排序</param>
        DataTable FindSupplyVoucher(string voucherTypeIds, Dictionary<string, object> queryParameters, int pageSize, int pageIndex, out int pageCount, out int totalCount, string orderFields);

        /// <summary>
        /// 是否是采购作业流
        /// </summary>
        bool IsPUWorkFlow();

    }
}
