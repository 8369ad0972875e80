/*
 * Builds mini-program view models for sale orders and carries out a few order actions. GetData
 * calls FindData, which builds a WHERE clause from the request and the inherited IdPartners,
 * beginDateString and endDateString, then loads the orders through the sale order service. Convert
 * pages that list in memory and runs one batched SQL query for the page's execution states. That
 * query is built in GetExecuteStates from workbench-service subqueries plus the local invoice,
 * purchase, production and unsettled-amount subqueries. Each order is then mapped with its detail
 * lines into a response. The remaining public methods read or write the customer memo, say whether
 * an order may still be changed or needs a sign-off, and mark an order as received.
 */
using Lanmeria.T.MiniProgram.Model;
using Lanmeria.T.MiniProgram.Model.Response;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Ufida.T.AA.DTO;
using Ufida.T.AA.Interface;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Dal;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.Logging;
using Ufida.T.LM.DTO;
using Ufida.T.LM.Interface;
using Ufida.T.SA.DTO;
using Ufida.T.SA.Interface;
using Ufida.T.SCM.Base;
using Ufida.T.SCM.DTO;
using ExecuteState = Lanmeria.T.MiniProgram.Model.Response.ExecuteState;
using VoucherExecuteState = Lanmeria.T.MiniProgram.Model.Response.VoucherExecuteState;

namespace Lanmeria.T.MiniProgram.BP.ViewModelData
{
    /// <summary>
    /// 销售订单
    /// </summary>
    public class SaleOrderBp : ViewModelDataBP
    {
        /// <summary>
        /// Named log file and category shared by every method here; Warn is used for progress
        /// traces and Error for failures.
        /// </summary>
        private readonly ILog logMgr = LogManager.GetLogger("miniProgramForLogistics.log", "SaleOrderBp");

        /// <summary>
        /// Default constructor; the overload below passes a voucher type code through to the base
        /// class.
        /// </summary>
        public SaleOrderBp() : base()
        {
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="voucherTypeCode">单据类型</param>
        public SaleOrderBp(string voucherTypeCode) : base(voucherTypeCode)
        {
        }

        /// <summary>
        /// 拼接查询条件，获取数据
        /// </summary>
        /// <param name="requestInfo"></param>
        /// <param name="responseInfos"></param>
        public void GetData(MiniProgramViewModelDataRequest requestInfo, List<MiniProgramViewModelDataResponse> responseInfos)
        {
            // Any exception from searching or converting is logged and then rethrown unchanged, so
            // callers still see the original failure.
            try
            {
                logMgr.Warn("GetData-BEGIN");
                if (responseInfos == null)
                {
                    responseInfos = new List<MiniProgramViewModelDataResponse>();
                }
                // Results are appended to the list passed in and nothing is returned; a null or
                // empty search result leaves that list as it was.
                IList list = FindData(requestInfo);
                if (list != null && list.Count > 0)
                {
                    responseInfos.AddRange(Convert(requestInfo, list));
                }
            }
            catch (Exception ex)
            {
                logMgr.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// 转换成返回模型对象
        /// </summary>
        /// <param name="requestInfo">请求对象</param>
        /// <param name="list">数据集</param>
        /// <returns></returns>
        public override List<MiniProgramViewModelDataResponse> Convert(MiniProgramViewModelDataRequest requestInfo, IList list)
        {
            // Paging is done here in memory over the full FindData result, not in SQL, and only
            // items that are SaleOrderDTO survive OfType.
            List<SaleOrderDTO> saleOrderDTOs = new List<SaleOrderDTO>();
            if (requestInfo.PageInfo != null)
            {
                // PageIndex is treated as zero-based: with PageIndex 2 and PageSize 10, Skip drops
                // the first 20 orders and Take keeps orders 21 to 30.
                int pageIndex = requestInfo.PageInfo.PageIndex;
                int pageSize = requestInfo.PageInfo.PageSize;
                IEnumerable<SaleOrderDTO> saleOrderDTOsOveride = new List<SaleOrderDTO>();
                saleOrderDTOsOveride = list.OfType<SaleOrderDTO>().Skip(pageIndex * pageSize);
                // Count() enumerates the skipped sequence; when the page starts past the end (for
                // example index 3 of 25 orders with size 10), the list becomes null and an empty
                // response list is returned.
                if (saleOrderDTOsOveride == null || saleOrderDTOsOveride.Count() <= 0)
                {
                    saleOrderDTOs = null;
                }
                else
                {
                    saleOrderDTOs = saleOrderDTOsOveride.Take(pageSize).ToList();
                }
            }
            else
            {
                // Without PageInfo every sale order found is converted in one call.
                saleOrderDTOs = list.OfType<SaleOrderDTO>().ToList();
            }
            List<MiniProgramViewModelDataResponse> responses = new List<MiniProgramViewModelDataResponse>();
            if (saleOrderDTOs != null && saleOrderDTOs.Count > 0)
            {
                //获取其他字段（销售、采购，销货、出库，开票、收款）
                List<String> saleOrderIds = saleOrderDTOs.Select(item => item.ID.ToString()).Distinct().ToList();
                // Execution states for the whole page come from one query keyed by the order ID
                // string, so distinct IDs keep the IN list short and each order is looked up
                // rather than queried again.
                Dictionary<String, Dictionary<String, Object>> paramDicsValue = GetExecuteStates(saleOrderIds);
                foreach (var item in saleOrderDTOs)
                {
                    // Each order is mapped with the shared dictionary; an order whose ID has no
                    // entry still gets a response, but only with audit information in its
                    // execution part.
                    responses.Add(Convert(item, paramDicsValue));
                }
            }

            return responses;
        }

        /// <summary>
        /// 查找数据
        /// </summary>
        /// <param name="requestInfo">查询请求对象</param>
        /// <returns></returns>
        public override IList FindData(MiniProgramViewModelDataRequest requestInfo)
        {
            // Builds a single WHERE fragment for the sale order service; every clause after the
            // first starts with AND, and the table alias SaleOrderDTO must match the alias the
            // service uses.
            logMgr.Warn("FindData-BEGIN");
            // Resolved on each call through the service factory.
            ISaleOrderService service = ServiceFactory.getService<ISaleOrderService>();
            StringBuilder whereSql = new StringBuilder();

            // 客户id查询
            if (this.IdPartners.Count == 0)
            {
                // "1 = 1" gives a base term so that every later clause can be appended with a
                // leading AND, whether or not a customer filter exists.
                whereSql.AppendLine(" 1 = 1 ");
            }
            else
            {
                // Partner IDs are joined with commas and inserted unquoted into the IN list,
                // restricting the search to those customers.
                whereSql.AppendLine(" 1 = 1 AND SaleOrderDTO.idcustomer IN (" + string.Join(",", this.IdPartners) + ") ");
            }

            // 开始时间
            if (!SCMSystem.IsNullOrEmpty(beginDateString))
            {
                // The inherited date strings are inserted exactly as given, with no quotes added
                // here, so their text becomes part of the SQL as it stands.
                whereSql.AppendLine(" AND SaleOrderDTO.voucherdate >= " + beginDateString + " ");
            }

            // 结束时间
            if (!SCMSystem.IsNullOrEmpty(endDateString))
            {
                // Upper bound from the inherited end date string; it can coexist with the
                // request's own EndDate filter below, and both then apply.
                whereSql.AppendLine(" AND SaleOrderDTO.voucherdate <= " + endDateString + " ");
            }

            DateInfo dateInfo = requestInfo.DateInfo;
            if (dateInfo != null)
            {
                DateTime date;
                // Request dates are parsed with DateTime.TryParse; text that does not parse is
                // skipped silently, and a parsed value is written back inside quotes using the
                // default DateTime formatting.
                if (dateInfo.BeginDate != null && DateTime.TryParse(dateInfo.BeginDate, out date))
                {
                    logMgr.Warn("FindData-RequestInfo-DateInfo-BeginDate:" + dateInfo.BeginDate);
                    whereSql.AppendLine(string.Format(" AND SaleOrderDTO.voucherdate >= '{0}' ", date));
                }
                if (dateInfo.EndDate != null && DateTime.TryParse(dateInfo.EndDate, out date))
                {
                    logMgr.Warn("FindData-RequestInfo-DateInfo-EndDate:" + dateInfo.EndDate);
                    whereSql.AppendLine(string.Format(" AND SaleOrderDTO.voucherdate <= '{0}' ", date));
                }
            }

            // When SearchDetail is true the code condition is added even if VoucherCode is empty,
            // so a detail search always filters on the code text.
            if (requestInfo.SearchDetail
                || !string.IsNullOrEmpty(requestInfo.VoucherCode))
            {
                whereSql.AppendLine(" AND SaleOrderDTO.code = '" + Tools.SqlReplace(requestInfo.VoucherCode) + "' ");
            }
            logMgr.Warn("FindData-RequestInfo-VoucherState:" + requestInfo.VoucherState);
            if (!string.IsNullOrEmpty(requestInfo.VoucherState))
            {
                // Only a numeric VoucherState becomes a filter; non-numeric text is ignored rather
                // than reported.
                if (int.TryParse(requestInfo.VoucherState, out int voucherState))
                {
                    whereSql.AppendLine(string.Format(" AND SaleOrderDTO.voucherState='{0}' ", voucherState));
                }
            }

            if (!string.IsNullOrEmpty(requestInfo.ShipStatus))
            {
                // "305" keeps orders with any detail line whose summed outbound quantity, in
                // absolute value, is below the ordered quantity on an open line of an item with
                // IsLaborCost 0, or a closed line whose delivery quantity is below that outbound
                // total. SQL precedence groups the three ANDs before the OR.
                if (requestInfo.ShipStatus == "305")
                {
                    whereSql.AppendLine(" AND SaleOrderDTO.id in " +
                        " (select SA_SaleOrder_b.idSaleOrderDTO from SA_SaleOrder_b \r\n" +
                        "left join AA_Inventory ON SA_SaleOrder_b.idinventory = AA_Inventory.id \r\n" +
                        "left join (\r\n" +
                        "select sourceVoucherDetailId,sum(quantity) as quantity from  ST_RDRecordSourceRelation   \r\n" +
                        "where idsourcevouchertype=43 group by sourceVoucherDetailId) saleOutInfo\r\n" +
                        "On saleOutInfo.sourceVoucherDetailId=SA_SaleOrder_b.id\r\n" +
                        "where\r\n" +
                        "   abs(isnull(saleOutInfo.quantity, 0)) < abs(SA_SaleOrder_b.quantity) and AA_Inventory.IsLaborCost =  N'0' \r\n" +
                        "   and SA_SaleOrder_b.IsClose =  N'0' OR(SA_SaleOrder_b.IsClose =  N'1' \r\n" +
                        "   and abs(isnull(SA_SaleOrder_b.deliveryQuantity, 0)) < abs(isnull(saleOutInfo.quantity, 0) ) ))");
                }
                else
                {
                    // Any other non-empty ShipStatus keeps orders with any detail whose summed
                    // outbound quantity reaches the ordered quantity, or a closed line whose
                    // delivery quantity reaches the outbound total. It is not the exact complement
                    // of the "305" branch: it has no IsLaborCost check, and one order can match
                    // both branches through different lines.
                    whereSql.AppendLine(" AND SaleOrderDTO.id in " +
                        " (select SA_SaleOrder_b.idSaleOrderDTO from SA_SaleOrder_b \r\n" +
                        "left join AA_Inventory ON SA_SaleOrder_b.idinventory = AA_Inventory.id \r\n" +
                        "left join (\r\n" +
                        "select sourceVoucherDetailId,sum(quantity) as quantity from  ST_RDRecordSourceRelation   \r\n" +
                        "where idsourcevouchertype=43 group by sourceVoucherDetailId) saleOutInfo\r\n" +
                        "On saleOutInfo.sourceVoucherDetailId=SA_SaleOrder_b.id\r\n" +
                        " where abs(isnull(saleOutInfo.quantity, 0)) >= abs(SA_SaleOrder_b.quantity)\r\n" +
                        "             OR(SA_SaleOrder_b.IsClose = '1' and\r\n" +
                        "             abs(isnull(SA_SaleOrder_b.deliveryQuantity, 0)) >= abs(isnull(saleOutInfo.quantity, 0))\r\n" +
                        "             ) )");
                }
            }

            // The business type is escaped with Tools.SqlReplace and compared as a quoted string.
            logMgr.Warn("FindData-RequestInfo-IdBusinessType:" + requestInfo.IdBusinessType);
            if (!string.IsNullOrEmpty(requestInfo.IdBusinessType))
            {
                whereSql.AppendLine(" AND SaleOrderDTO.idbusinesstype='" + Tools.SqlReplace(requestInfo.IdBusinessType) + "' ");
            }

            // The service may return null or an empty list; GetData and Convert both check for
            // that before use.
            IList saleOrderDTOs = service.FindList(whereSql.ToString());
            logMgr.Warn("FindData-END");
            return saleOrderDTOs;
        }

        /// <summary>
        /// 销售订单执行状态
        /// </summary>
        /// <param name="saleOrderIds"></param>
        /// <returns></returns>
        private Dictionary<String, Dictionary<String, Object>> GetExecuteStates(List<String> saleOrderIds)
        {
            // Maps order ID string to a column-name/value dictionary; the ExecuteState info
            // classes read these keys in AddExecuteResponse.
            Dictionary<String, Dictionary<String, Object>> result = new Dictionary<string, Dictionary<string, object>>();

            //销售发货执行状态
            var saleOrderWorkbenchService = ServiceFactory.getService<ISaleOrderWorkbenchService>();
            // Each workbench call returns a SQL subquery string, not data, for the given IDs; each
            // one must expose an ID column, because the combined query joins them all on ID.
            var deliveryExecSql = saleOrderWorkbenchService.GetSaleDeliveryStateSql(saleOrderIds, true);
            //预收订单执行状态
            var subscriptionExecSql = saleOrderWorkbenchService.GetSubscriptionStateSql(saleOrderIds, true);
            //客户出库执行状态
            var dispatchExecSql = saleOrderWorkbenchService.GetSaleDispatchStateSql(saleOrderIds, true);
            //发票执行状态
            var invoiceExecSql = saleOrderWorkbenchService.GetSaleInvoiceStateSql(saleOrderIds, true);
            //采购单据
            var puExecSql = saleOrderWorkbenchService.GetPUStateSql(saleOrderIds, true);
            //生产订单
            var mpExecSql = saleOrderWorkbenchService.GetMPStateSql(saleOrderIds, true);
            // These local helpers also return subquery text with an ID column; GetInvoiceOtherSql
            // yields rows only for invoiced orders, and the other two return one row per listed
            // order.
            var invoiceOtherSql = GetInvoiceOtherSql(saleOrderIds);
            var puOtherSql = GetPUOtherSql(saleOrderIds);
            var mpOtherSql = GetMPOtherSql(saleOrderIds);
            //获取订单的未结算金额
            var noSettleOrigAmountSql = GetNoSettleOrigAmount(saleOrderIds);

            // All subqueries are LEFT JOINed on ID, so an order with no related documents still
            // gets one row with NULL columns. Each CASE maps NULL or 0 to the "not yet" label, 1
            // to partial and 2 to complete, and any other code to ''. The unsettled amount adds
            // the undelivered amount to the order's unsettled amount, with nulls as 0: 300
            // undelivered and 120 unsettled give 420. The IDs go into the IN list unquoted, and
            // Replace collapses a doubled comma.
            string sql = @"
SELECT SaleOrderDTO.ID
    , SaleOrderDTO.Code
    --销货情况-订货数量
    , deliveryExecSql.totalQuantityForSaleDelivery
    --销货情况-销货数量
    , deliveryExecSql.totalSaleDeliveryQuantity
    --销货情况-未销货数量
    , deliveryExecSql.totalNoSaleDeliveryQuantity
    --销货情况
    , (CASE WHEN deliveryExecSql.SaleOrderDeliveryState IS NULL THEN '未销货'
        WHEN deliveryExecSql.SaleOrderDeliveryState = 0 THEN '未销货'
        WHEN deliveryExecSql.SaleOrderDeliveryState = 1 THEN '部分销货'
        WHEN deliveryExecSql.SaleOrderDeliveryState = 2 THEN '已销货'
        ELSE ''
    END) AS DeliveryState
    --订单金额
    , subscriptionExecSql.totalOrigAmountForSaleOrder
    --随单收取订金金额
    , subscriptionExecSql.totalOrigEarnestMoneyForSaleOrder
    --未收金额
    --, subscriptionExecSql.totalNoSettleOrigAmountForSaleOrder
    , ISNULL(deliveryExecSql.sumNoSaleDeliveryOrigAmount, 0) + ISNULL(noSettleOrigAmountSql.outterSaleOrderNoSettleOrigAmount, 0) AS totalNoSettleOrigAmountForSaleOrder
    --订金情况
    , (CASE subscriptionExecSql.SaleOrderSubScriptState WHEN 0 THEN '未收订金' ELSE '已收订金' END) AS saleOrderSubScriptState
    --出库情况-订货数量
    , dispatchExecSql.totalQuantityForSaleDispatch
    --出库情况-出库数量
    , dispatchExecSql.totalSaleOutQuantity
    --出库情况-待出库数量
    , dispatchExecSql.totalNoSaleOutQuantity
    --出库情况
    , (CASE WHEN dispatchExecSql.SaleOrderDispatchState IS NULL THEN '未出库'
        WHEN dispatchExecSql.SaleOrderDispatchState = 0 THEN '未出库'
        WHEN dispatchExecSql.SaleOrderDispatchState = 1 THEN '部分出库'
        WHEN dispatchExecSql.SaleOrderDispatchState = 2 THEN '已出库'
        ELSE ''
    END) AS DispatchState
    --发票单号,,发票号
    , invoiceOtherSql.invoiceCodeAndNo
    --开票情况
    , (CASE WHEN invoiceExecSql.SaleOrderInvoiceState IS NULL THEN '未开票'
        WHEN invoiceExecSql.SaleOrderInvoiceState = 0 THEN '未开票'
        WHEN invoiceExecSql.SaleOrderInvoiceState = 1 THEN '部分开票'
        WHEN invoiceExecSql.SaleOrderInvoiceState = 2 THEN '已开票'
        ELSE ''
    END) AS SaleInvoiceState
    --采购单据信息
    , puOtherSql.PUVoucherInfo
    --采购情况
    , (CASE WHEN puExecSql.SaleOrderPUState IS NULL THEN '未转采购'
        WHEN puExecSql.SaleOrderPUState = 0 THEN '未转采购'
        ELSE '已转采购'
    END) AS PUState
    --生产单据信息
    , mpOtherSql.MPVoucherInfo
    --生产情况
    , (CASE WHEN mpExecSql.SaleOrderMPState IS NULL THEN '未转生产'
        WHEN mpExecSql.SaleOrderMPState = 0 THEN '未转生产'
        ELSE '已转生产'
    END) AS MPState
FROM SA_SaleOrder SaleOrderDTO
    LEFT JOIN (" + deliveryExecSql + @") deliveryExecSql ON deliveryExecSql.ID = SaleOrderDTO.ID
    LEFT JOIN (" + subscriptionExecSql + @") subscriptionExecSql ON subscriptionExecSql.ID = SaleOrderDTO.ID
    LEFT JOIN (" + dispatchExecSql + @") dispatchExecSql ON dispatchExecSql.ID = SaleOrderDTO.ID
    LEFT JOIN (" + invoiceExecSql + @") invoiceExecSql ON invoiceExecSql.ID = SaleOrderDTO.ID
    LEFT JOIN (" + invoiceOtherSql + @") invoiceOtherSql ON invoiceOtherSql.ID = SaleOrderDTO.ID
    LEFT JOIN (" + puExecSql + @") puExecSql ON puExecSql.ID = SaleOrderDTO.ID
    LEFT JOIN (" + puOtherSql + @") puOtherSql ON puOtherSql.ID = SaleOrderDTO.ID
    LEFT JOIN (" + mpExecSql + @") mpExecSql ON mpExecSql.ID = SaleOrderDTO.ID
    LEFT JOIN (" + mpOtherSql + @") mpOtherSql ON mpOtherSql.ID = SaleOrderDTO.ID
    LEFT JOIN (" + noSettleOrigAmountSql + @") noSettleOrigAmountSql ON noSettleOrigAmountSql.ID = SaleOrderDTO.ID
WHERE SaleOrderDTO.ID IN (" + string.Join(",", saleOrderIds).Replace(",,", ",") + @")
            ";

            // A null or empty table leaves the dictionary empty, so every order then gets audit
            // information only.
            var table = DBSessionFactory.getDBSession().findDataTable(sql);
            if (table != null && table.Rows != null && table.Rows.Count > 0)
            {
                foreach (DataRow row in table.Rows)
                {
                    Dictionary<String, Object> dict = new Dictionary<string, object>();
                    // Each column is copied only if the table has it, so a missing column leaves
                    // its key out instead of throwing; consumers must therefore handle absent
                    // keys.
                    if (table.Columns.Contains("totalQuantityForSaleDelivery"))
                    {
                        dict.Add("totalQuantityForSaleDelivery", row["totalQuantityForSaleDelivery"]);
                    }
                    if (table.Columns.Contains("totalSaleDeliveryQuantity"))
                    {
                        dict.Add("totalSaleDeliveryQuantity", row["totalSaleDeliveryQuantity"]);
                    }

                    if (table.Columns.Contains("totalNoSaleDeliveryQuantity"))
                    {
                        dict.Add("totalNoSaleDeliveryQuantity", row["totalNoSaleDeliveryQuantity"]);
                    }

                    if (table.Columns.Contains("DeliveryState"))
                    {
                        dict.Add("DeliveryState", row["DeliveryState"]);
                    }
                    if (table.Columns.Contains("totalOrigAmountForSaleOrder"))
                    {
                        dict.Add("totalOrigAmountForSaleOrder", row["totalOrigAmountForSaleOrder"]);
                    }
                    if (table.Columns.Contains("totalOrigEarnestMoneyForSaleOrder"))
                    {
                        dict.Add("totalOrigEarnestMoneyForSaleOrder", row["totalOrigEarnestMoneyForSaleOrder"]);
                    }
                    if (table.Columns.Contains("totalNoSettleOrigAmountForSaleOrder"))
                    {
                        dict.Add("totalNoSettleOrigAmountForSaleOrder", row["totalNoSettleOrigAmountForSaleOrder"]);
                    }
                    if (table.Columns.Contains("saleOrderSubScriptState"))
                    {
                        dict.Add("saleOrderSubScriptState", row["saleOrderSubScriptState"]);
                    }

                    // When SCMOption.HasSAProcessMerge() is true, the dispatch keys are left out
                    // even though the query computed them, so dispatch information stays empty for
                    // every order.
                    if (!SCMOption.HasSAProcessMerge())
                    {
                        if (table.Columns.Contains("totalQuantityForSaleDispatch"))
                        {
                            dict.Add("totalQuantityForSaleDispatch", row["totalQuantityForSaleDispatch"]);
                        }
                        if (table.Columns.Contains("totalSaleOutQuantity"))
                        {
                            dict.Add("totalSaleOutQuantity", row["totalSaleOutQuantity"]);
                        }
                        if (table.Columns.Contains("totalNoSaleOutQuantity"))
                        {
                            dict.Add("totalNoSaleOutQuantity", row["totalNoSaleOutQuantity"]);
                        }
                        if (table.Columns.Contains("DispatchState"))
                        {
                            dict.Add("DispatchState", row["DispatchState"]);
                        }
                    }

                    if (table.Columns.Contains("invoiceCodeAndNo"))
                    {
                        // ToString turns a DBNull into an empty string, so orders without invoices
                        // get "" rather than DBNull for this key, unlike the other values.
                        dict.Add("invoiceCodeAndNo", row["invoiceCodeAndNo"].ToString());
                    }
                    if (table.Columns.Contains("SaleInvoiceState"))
                    {
                        dict.Add("SaleInvoiceState", row["SaleInvoiceState"]);
                    }
                    if (table.Columns.Contains("PUVoucherInfo"))
                    {
                        dict.Add("PUVoucherInfo", row["PUVoucherInfo"]);
                    }
                    if (table.Columns.Contains("PUState"))
                    {
                        dict.Add("PUState", row["PUState"]);
                    }
                    // Production keys are kept only when the outsourcing or manufacturing option
                    // is on; otherwise MPInfo gets nothing from the dictionary.
                    if (SCMOption.OutSource() || SCMOption.Manufacture())
                    {
                        if (table.Columns.Contains("MPState"))
                        {
                            dict.Add("MPState", row["MPState"]);
                        }
                        if (table.Columns.Contains("MPVoucherInfo"))
                        {
                            dict.Add("MPVoucherInfo", row["MPVoucherInfo"]);
                        }
                    }

                    // Dictionary.Add throws if two rows share an ID, so each joined subquery must
                    // yield at most one row per order.
                    result.Add(row["ID"].ToString(), dict);
                }
            }
            return result;
        }

        /// <summary>
        /// 获取其他开票执行相关数据
        /// </summary>
        /// <param name="saleOrderIds"></param>
        /// <returns></returns>
        private string GetInvoiceOtherSql(List<string> saleOrderIds)
        {
            // Returns one row per listed order that has at least one invoice linked to it, because
            // of the INNER JOIN and DISTINCT; orders without invoices get no row and see NULL
            // through the outer LEFT JOIN. Each invoice becomes "code,,number", prefixed with
            // ";;", and FOR XML PATH concatenates them. STUFF then removes the first two
            // characters: invoices A/001 and B/002 give "A,,001;;B,,002". FOR XML PATH
            // entity-encodes characters such as & in the text.
            string sql = @"
SELECT DISTINCT orderHeader.ID
	, invoiceCodeAndNo = STUFF (
		(
			SELECT DISTINCT ';;' + invoiceVoucherInfo.invoiceCodeAndNo
			FROM (
				SELECT saleInvoiceSourceRelation.sourceVoucherId AS sourceVoucherId
                    , saleInvoiceSourceRelation.idsourcevouchertype
					, (ISNULL(saleInvoiceHeader.code, '') + ',,' + ISNULL(saleInvoiceHeader.saleInvoiceNo, '')) AS invoiceCodeAndNo
				FROM SA_SaleInvoiceSourceRelation saleInvoiceSourceRelation
					INNER JOIN SA_SaleInvoice saleInvoiceHeader
						ON saleInvoiceHeader.id = saleInvoiceSourceRelation.voucherId
                            AND saleInvoiceSourceRelation.idsourcevouchertype = 43
			) invoiceVoucherInfo
			WHERE invoiceVoucherInfo.sourceVoucherId = orderHeader.ID
			FOR XML PATH ('')
		), 1, 2, ''
    )
FROM SA_SaleOrder orderHeader
	INNER JOIN SA_SaleInvoiceSourceRelation invoiceSourceRelation
		ON orderHeader.ID = invoiceSourceRelation.sourceVoucherId
			AND invoiceSourceRelation.idsourcevouchertype = 43
WHERE orderHeader.ID IN (" + string.Join(",", saleOrderIds).Replace(",,", ",") + @")
            ";

            return sql;
        }

        /// <summary>
        /// 获取其他采购执行相关数据
        /// </summary>
        /// <param name="saleOrderIds"></param>
        /// <returns></returns>
        private string GetPUOtherSql(List<string> saleOrderIds)
        {
            // Returns one row for every listed order, because it reads from SA_SaleOrder directly;
            // PUVoucherInfo is NULL when nothing was raised from the order. Purchase requisitions
            // and purchase orders are labelled, separated from their code by ",,", and joined with
            // ";;": one of each gives "请购单,,R1;;采购订单,,P1". The inner UNION covers all orders and
            // is narrowed by the correlated WHERE, and with no ORDER BY the entry order is not
            // fixed.
            string sql = @"
SELECT saTmpOutter.ID
	, PUVoucherInfo  = STUFF (
		(
			SELECT ';;' + tmpInner.PUVoucherInfo
			FROM (
				SELECT DISTINCT orderHeader.ID, '请购单,,' + purchaseRequisitionHeader.code AS PUVoucherInfo
				FROM Pu_PurchaseRequisition_SourceRelation purchaseRequisitionSourceRelation
					INNER JOIN Pu_PurchaseRequisition purchaseRequisitionHeader
						ON purchaseRequisitionHeader.id = purchaseRequisitionSourceRelation.voucherId
					INNER JOIN SA_SaleOrder orderHeader
						ON purchaseRequisitionSourceRelation.sourceVoucherID = orderHeader.ID
							AND purchaseRequisitionSourceRelation.idsourcevouchertype = 43
				UNION ALL
				SELECT DISTINCT orderHeader.ID, '采购订单,,' + purchaseOrderHeader.code AS PUVoucherInfo
				FROM PU_PurchaseOrder_SourceRelation purchaseOrderSourceRelation
					INNER JOIN PU_PurchaseOrder purchaseOrderHeader
						ON purchaseOrderHeader.id = purchaseOrderSourceRelation.voucherId
					INNER JOIN SA_SaleOrder orderHeader
						ON purchaseOrderSourceRelation.sourceVoucherID = orderHeader.ID
							AND purchaseOrderSourceRelation.idsourcevouchertype = 43
			) tmpInner
			WHERE tmpInner.ID = saTmpOutter.ID
			FOR XML PATH ('')
		), 1, 2, '')
FROM SA_SaleOrder saTmpOutter
WHERE saTmpOutter.ID IN (" + string.Join(",", saleOrderIds).Replace(",,", ",") + @")
            ";

            return sql;
        }

        /// <summary>
        /// 获取其他生产执行相关数据
        /// </summary>
        /// <param name="saleOrderIds"></param>
        /// <returns></returns>
        private string GetMPOtherSql(List<string> saleOrderIds)
        {
            // Same shape as GetPUOtherSql for manufacturing orders and outsourced processing
            // orders: one row per listed order, each entry as "label,,code", joined with ";;"
            // after STUFF removes the leading separator, and NULL when the order has none.
            string sql = @"
SELECT saTmpOutter.ID
	, MPVoucherInfo  = STUFF (
		(
			SELECT ';;' + tmpInner.MPVoucherInfo
			FROM (
				SELECT DISTINCT orderHeader.ID, '生产加工单,,' + manufactureOrderHeader.code AS MPVoucherInfo
				FROM MP_ManufactureOrder_SourceRelation manufactureOrderSourceRelation
					INNER JOIN MP_ManufactureOrder manufactureOrderHeader
						ON manufactureOrderHeader.id = manufactureOrderSourceRelation.voucherId
					INNER JOIN SA_SaleOrder orderHeader
						ON manufactureOrderSourceRelation.sourceVoucherID = orderHeader.ID
							AND manufactureOrderSourceRelation.idsourcevouchertype = 43
				UNION ALL
				SELECT DISTINCT orderHeader.ID, '委外加工单,,' + outSourceOrderHeader.code AS MPVoucherInfo
				FROM OM_OutSourceOrder_SourceRelation outSourceOrderRelation
					INNER JOIN OM_OutSourceOrder outSourceOrderHeader
						ON outSourceOrderHeader.id = outSourceOrderRelation.voucherId
					INNER JOIN SA_SaleOrder orderHeader
						ON outSourceOrderRelation.sourceVoucherID = orderHeader.ID
							AND outSourceOrderRelation.idsourcevouchertype = 43
			) tmpInner
			WHERE tmpInner.ID = saTmpOutter.ID
			FOR XML PATH ('')
		), 1, 2, '')
FROM SA_SaleOrder saTmpOutter
WHERE saTmpOutter.ID IN (" + string.Join(",", saleOrderIds).Replace(",,", ",") + @")
            ";

            return sql;
        }

        /// <summary>
        /// 获取订单的未结算金额
        /// </summary>
        /// <param name="saleOrderIds"></param>
        /// <returns></returns>
        private string GetNoSettleOrigAmount(List<string> saleOrderIds)
        {
            // Per detail line, the unsettled amount is delivered tax-inclusive amount minus
            // settled amount minus the header-level uncancelled amount, weighted by the line's
            // share of the header's tax-inclusive total (divided by 1 when that total is 0). For
            // example, 500 delivered minus 200 settled minus 100 × 300/1000 gives 270. Lines are
            // then summed per order. This subquery has no ID filter; the outer join restricts it,
            // and the brace placeholders must be replaced before use.
            string sql = @"
SELECT tmpSaleorderNoSettleOrigAmount.idSaleOrderDTO AS ID
	, SUM(ISNULL(tmpSaleorderNoSettleOrigAmount.saleorderNoSettleOrigAmount, 0)) AS outterSaleOrderNoSettleOrigAmount
FROM (
SELECT detail.id, detail.idSaleOrderDTO, ISNULL(saleDeliveryOrigTaxAmounts.saleDeliveryOrigTaxAmount, 0) - ISNULL(origSettleAmounts.origsettleamount, 0) - (ISNULL(noCancelOrigAmounts.noCancelOrigAmount, 0) * detail.origTaxAmount/ (CASE header.origTaxAmount WHEN 0 THEN 1 ELSE header.origTaxAmount END)) AS saleorderNoSettleOrigAmount
FROM SA_SaleOrder_b detail
	INNER JOIN SA_SaleOrder header
		ON detail.idSaleOrderDTO = header.ID
	LEFT JOIN (
		SELECT SUM(F2.OrigTaxAmount) AS saleDeliveryOrigTaxAmount
			, SUM(F2.TaxAmount) AS saleDeliveryTaxAmount
			, F3.sourceVoucherDetailId
		FROM SA_SaleDelivery F1
			, SA_SaleDelivery_b F2
			, SA_SaleDeliverySourceRelation F3 
		WHERE F1.Id = F3.VoucherId
			AND F2.Id = F3.idSaleDeliveryDetailDTO
			AND F3.idsourcevouchertype = 43
			--AND ((0 = 0 AND F1.voucherState <> 181) OR (1 = 1))
		GROUP BY F3.sourceVoucherDetailId
	) saleDeliveryOrigTaxAmounts
		ON saleDeliveryOrigTaxAmounts.sourceVoucherDetailId = detail.id
	LEFT JOIN (
		SELECT SUM(xxx.origCurrentAmount) origsettleamount,
			   SUM(xxx.currentAmount) settleamount,
			   SaleDeliveryRation.sourceVoucherDetailId sourceVoucherDetailId
		FROM
		(
			SELECT SUM(ISNULL(arap_b.origCurrentAmount, 0)) origCurrentAmount,
				   SUM(ISNULL(arap_b.currentAmount, 0)) currentAmount,
				   arap_b.voucherDetailID
			FROM ARAP_ReceivePayment_b arap_b
				LEFT JOIN ARAP_ReceivePayment arap
					ON arap_b.idArapReceivePaymentDTO = arap.ID
			WHERE arap_b.idvouchertype = {SaleVoucherType}
				  --AND (arap.voucherstate = N'189')
				  --AND arap.voucherDate >= CONVERT(DATETIME, N'2021-04-14 00:00:00', 120)
			GROUP BY arap_b.voucherDetailID
			UNION ALL
			SELECT SUM(ISNULL(arsb_b.origCurrentAmount, 0)) origCurrentAmount,
				   SUM(ISNULL(arsb_b.currentAmount, 0)) currentAmount,
				   arsb_b.voucherDetailID
			FROM ARAP_StrikeBalance_SecondDetail arsb_b
				LEFT JOIN ARAP_StrikeBalance arap
					ON arsb_b.idArapStrikeBalanceDTO = arap.ID
			WHERE arsb_b.idvouchertype = {SaleVoucherType}
				  --AND (arap.voucherstate = N'189')
				  --AND arap.voucherDate >= CONVERT(DATETIME, N'2021-04-14 00:00:00', 120)
			GROUP BY arsb_b.voucherDetailID
			UNION ALL
			--应收冲应收 
			SELECT SUM(ISNULL(firstdetail.origCurrentAmount, 0)) origcurrentamount,
				   SUM(ISNULL(firstdetail.currentAmount, 0)) currentamount,
				   firstdetail.voucherDetailID
			FROM ARAP_StrikeBalance_FirstDetail firstdetail
				LEFT JOIN ARAP_StrikeBalance arap
					ON firstdetail.idArapStrikeBalanceDTO = arap.ID
			WHERE firstdetail.idvouchertype = {SaleVoucherType}
				  --AND (arap.voucherstate = N'189')
				  AND
				  (
					  arap.idbusitype <> N'12'
					  OR (arap.idbusitype = N'12' AND arap.idfirstpartner = arap.idsecondpartner)
				  )
				  --AND arap.voucherDate >= CONVERT(DATETIME, N'2021-04-14 00:00:00', 120)
			GROUP BY firstdetail.voucherDetailID
			UNION ALL
			--往来核销单
			SELECT SUM(ISNULL(firstdetail.origCurrentAmount, 0)) origcurrentamount,
				   SUM(ISNULL(firstdetail.currentAmount, 0)) currentamount,
				   firstdetail.voucherDetailID
			FROM [ARAP_Cancel_SecondDetail] firstdetail
				LEFT JOIN [ARAP_Cancel] arap
					ON firstdetail.idArapCancelDTO = arap.ID
			WHERE arap.idbusitype = (SELECT id FROM AA_BusiType WHERE code = N'ARAP47')
				  AND arap.isauto = 1
				  AND firstdetail.idvouchertype = {SaleVoucherType}
				  --AND arap.voucherdate >= CONVERT(DATETIME, N'2021-04-14 00:00:00', 120)
			GROUP BY firstdetail.voucherDetailID
		) xxx
        , {SA_SaleDeliverySourceRelation} AS SaleDeliveryRation
		WHERE SaleDeliveryRation.{idSaleDeliveryDetailDTO} = xxx.voucherDetailID
			  AND SaleDeliveryRation.idsourcevouchertype = N'43'
		GROUP BY SaleDeliveryRation.sourceVoucherDetailId
	) origSettleAmounts
		ON origSettleAmounts.sourceVoucherDetailId = detail.id
	LEFT JOIN
	(
		SELECT SUM(F2.origSettleAmount - F2.origAmount) AS noCancelOrigAmount
			, SUM(F2.settleAmount - F2.amount) AS noCancelAmount
			, F1.sourceVoucherID
		FROM ARAP_ReceivePayment F1,
			 ARAP_Detail F2
		WHERE F1.ID = F2.voucherID
			  AND F2.idvouchertype = N'92'
			  AND F1.idbusitype = N'16'
			  --AND ((0 = 0 AND F2.auditFlag = 1) OR (0 = 1))
			  AND F1.idvouchertype = 43
			  --AND F1.voucherDate >= CONVERT(DATETIME, N'2021-04-14 00:00:00', 120)
		GROUP BY F1.sourceVoucherID
	) noCancelOrigAmounts
		ON noCancelOrigAmounts.sourceVoucherID = header.ID
) tmpSaleorderNoSettleOrigAmount
GROUP BY tmpSaleorderNoSettleOrigAmount.idSaleOrderDTO
            ";

            // The settlement source is chosen by option: delivery relations, delivery detail IDs
            // and voucher type 104, or invoice relations, invoice detail IDs and type 20.
            // String.Replace substitutes every occurrence, including the four uses of
            // {SaleVoucherType}.
            if (SCMOption.IsAccountBySaleDelivery())
            {
                sql = sql
                    .Replace("{SA_SaleDeliverySourceRelation}", "SA_SaleDeliverySourceRelation")
                    .Replace("{idSaleDeliveryDetailDTO}", "idSaleDeliveryDetailDTO")
                    .Replace("{SaleVoucherType}", "104");
            }
            else
            {
                sql = sql
                    .Replace("{SA_SaleDeliverySourceRelation}", "SA_SaleInvoiceSourceRelation")
                    .Replace("{idSaleDeliveryDetailDTO}", "idSaleInvoiceDetailDTO")
                    .Replace("{SaleVoucherType}", "20");
            }

            // Returned text contains no braces left over, since every placeholder is replaced in
            // both branches.
            return sql;
        }

        /// <summary>
        /// 更新客户备注
        /// </summary>
        /// <param name="voucherCode">销售订单号</param>
        public void UpdateBackCustomerMemo(string voucherCode, string commentText)
        {
            // An empty code does nothing; otherwise every SA_SaleOrder row with that code gets the
            // memo.
            if (!string.IsNullOrEmpty(voucherCode))
            {
                DBSession dbsession = DBSessionFactory.getDBSession();
                var sqlCommentText = $" update SA_SaleOrder set customermemo = @customermemo where code = @voucherCode ";
                // Parameters are attached to the session before the statement runs, which is why
                // the two addParamenter calls come first; the values stay out of the SQL text.
                dbsession.addParamenter(new SqlParameter("@customermemo", commentText));
                dbsession.addParamenter(new SqlParameter("@voucherCode", voucherCode));
                dbsession.executeNonQuery(sqlCommentText);
            }
        }

        /// <summary>
        /// 判断是否需要进行确认签收
        /// </summary>
        /// <param name="voucherCode"></param>
        /// <returns></returns>
        public bool IsConfirmSignShow(string voucherCode)
        {
            // False is the default and stays for an empty code, an unknown code, a
            // self-distribution order or any exception; any other distribution mode, including
            // none at all, returns true.
            bool result = false;
            if (!string.IsNullOrEmpty(voucherCode))
            {
                // Only the first order found for the code is checked.
                var list = (ServiceFactory.getService() as ISaleOrderService).FindList("code='" + Tools.SqlReplace(voucherCode) + "'");
                if (list.Count > 0)
                {
                    try
                    {
                        if ((list[0] as SaleOrderDTO).DistributionMode?.Id == SCMEnum.DistributionMode.SelfDistribution.Id)
                        {
                            result = false;
                        }
                        else
                        {
                            result = true;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    
                }
            }
            return result;
        }

        /// <summary>
        /// 已发货未签收 点击确认签收，同步更新状态。（物流配置方式分为自配和第三方物流）
        /// </summary>
        /// <param name="voucherCode"></param>
        /// <returns>
        /// 00：成功确认签收
        /// 01：订单不是审核状态
        /// 02：物流配置方式是第三方物流，点击确认签收，  
        /// 03：物流配置方式是第三方物流，点击确认签收，有最新信息，但是状态不是最终状态
        /// 04：异常状态
        /// </returns>
        public string UpdateConfirmSigning(string voucherCode, string memoValue)
        {
            // Stays "" when the code is empty, no order matches, or the order is approved but
            // neither other-logistics nor third-party; in that last case neither the status nor
            // the memo is changed.
            string result = "";
            if (!string.IsNullOrEmpty(voucherCode))
            {
                var list = (ServiceFactory.getService() as ISaleOrderService).FindList("code='" + Tools.SqlReplace(voucherCode) + "'");
                if (list.Count > 0)
                {
                    try
                    {
                        SaleOrderDTO saleOrderDTO = list[0] as SaleOrderDTO;
                        var _dbSession = DBSessionFactory.getDBSession();
                        #region 是否审核
                        // An order that is not in the Effective state returns "01" at once, before
                        // any update, so the memo is not saved.
                        if (saleOrderDTO.VoucherState.Id != VoucherState.Effective.Id)//如果不是已审核状态，直接返回
                        {
                            return "01";//订单不是审核状态
                        }
                        #endregion
                        #region 计算物流配置方式
                        // For other logistics, the order is marked received without any lookup,
                        // the result is "00" and the memo is saved.
                        if (saleOrderDTO.DistributionMode?.Id == SCMEnum.DistributionMode.OtherLogistics.Id)//物流配置方式=其他物流
                        {
                            #region 更新物流状态
                            //更新物流状态--确认签收
                            var updateSql = $" update SA_SaleOrder set LogisticsStatus = {SCMEnum.LogisticsStatus.Recieved.Id} where code = '{Tools.SqlReplace(voucherCode)}'";
                            _dbSession.executeNonQuery(updateSql);
                            #endregion
                            result = "00";
                            UpdateBackCustomerMemo(voucherCode, memoValue);

                        }
                        // Starts at "02" and is raised to "03" when trace entries exist, then to
                        // "00" when the newest entry mentions 签收; the memo is saved whatever the
                        // outcome.
                        if (saleOrderDTO.DistributionMode?.Id == SCMEnum.DistributionMode.ThirdLogistics.Id)//物流配置方式=第三方物流
                        {
                            result = "02";//需要查询并已确认签收
                            ILMTrace lMTrace = ServiceFactory.getService<ILMTrace>();
                            OrderStateTraceDTO orderStateTraceDTO = null;
                            #region 查询物流快递单信息
                            ILMDelivery lMDelivery = ServiceFactory.getService<ILMDelivery>();
                            // The delivery record is matched on customer, source voucher code and
                            // the order's TransDocNo; only the first match is used.
                            StringBuilder sbWhere = new StringBuilder(" 1 = 1 AND DeliveryDTO.IdCustomer = " + saleOrderDTO.Idcustomer.ToStr());
                            sbWhere.AppendLine(" AND DeliveryDTO.sourceVoucherCode = N'" + Tools.SqlReplace(saleOrderDTO.Code) + "' ");
                            sbWhere.AppendLine(" AND DeliveryDTO.TransDocNo = N'" + Tools.SqlReplace(saleOrderDTO.TransDocNo) + "' ");
                            IList list2 = lMDelivery.FindList("", sbWhere.ToString());
                            #endregion
                            if (list2 != null && list2.Count > 0)
                            {
                                DeliveryDTO deliveryDTO = list2[0] as DeliveryDTO;
                                // The company code comes from the first non-null of the three enum
                                // properties, checked in this order; when all three are null an
                                // empty code is passed to the trace lookup.
                                var logisticsCampanyDTO = ServiceFactory.getService<ILogisticsCampanyService>().FindById(deliveryDTO.LogisticsNetwork.IdLogisticsCampany);
                                string logisticsCompanyCode = string.Empty;
                                if (logisticsCampanyDTO.LogisticsCampanyEnum != null)
                                {
                                    logisticsCompanyCode = logisticsCampanyDTO.LogisticsCampanyEnum.Code;
                                }
                                else if (logisticsCampanyDTO.LogisticsCampanyEnumCainiao != null)
                                {
                                    logisticsCompanyCode = logisticsCampanyDTO.LogisticsCampanyEnumCainiao.Code;

                                }
                                else if (logisticsCampanyDTO.LogisticsCampanyEnumSP != null)
                                {
                                    logisticsCompanyCode = logisticsCampanyDTO.LogisticsCampanyEnumSP.Code;

                                }                                
                                //根据物流公司信息和快运单号查询物流信息
                                orderStateTraceDTO = lMTrace.GetLMTraceMsgByLink(logisticsCompanyCode, deliveryDTO.TransDocNo, string.Empty, string.Empty);
                                // Without trace entries the result stays "02" and no status is
                                // changed.
                                if (orderStateTraceDTO != null && orderStateTraceDTO.orderStateTraces != null && orderStateTraceDTO.orderStateTraces.Count > 0)
                                {
                                    result = "03";
                                    //获取物流最新路由信息
                                    List<LogisticsLineInfoResponse> logisticsLineInfoResponses = new List<LogisticsLineInfoResponse>();
                                    foreach (OrderStateTraceItemDTO it in orderStateTraceDTO.orderStateTraces)
                                    {
                                        LogisticsLineInfoResponse logisticsResponse = new LogisticsLineInfoResponse();
                                        logisticsResponse.LogisticsStateName = it.action;
                                        logisticsResponse.LogisticsStateTime = it.time;
                                        logisticsResponse.LogisticsDescription = it.context;
                                        logisticsLineInfoResponses.Add(logisticsResponse);
                                    }
                                    // Sorting by LogisticsStateTime descending puts the latest
                                    // event first, so only that newest action decides whether the
                                    // order counts as signed for.
                                    logisticsLineInfoResponses = logisticsLineInfoResponses.OrderByDescending(it => it.LogisticsStateTime).ToList();//按时间降序
                                    //已签收状态
                                    if (logisticsLineInfoResponses.Count > 0 && logisticsLineInfoResponses[0].LogisticsStateName.IndexOf("签收") > -1)
                                    {
                                        #region 更新物流状态--已签收
                                        var updateSql = $" update SA_SaleOrder set LogisticsStatus = {SCMEnum.LogisticsStatus.Recieved.Id} where code = '{Tools.SqlReplace(voucherCode)}'";
                                        _dbSession.executeNonQuery(updateSql);
                                        #endregion
                                        result = "00";//已经确认签收了
                                    }
                                }
                            }
                            // Runs for every third-party outcome, so "02", "03" and "00" all save
                            // the memo.
                            UpdateBackCustomerMemo(voucherCode, memoValue);

                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        // Any failure is logged with the voucher code and reported as "04";
                        // updates already run before the failure are not undone here.
                        logMgr.Error(voucherCode + "获取物流信息UpdateConfirmSigning方法异常", ex);
                        result = "04";
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 获取客户备注
        /// </summary>
        /// <param name="voucherCode">销售订单号</param>
        /// <returns>客户备注，没有时返回null</returns>
        public object GetCustomerMemo(string voucherCode)
        {
            // Parameterized lookup by code; an empty code or no matching row returns null.
            if (!string.IsNullOrEmpty(voucherCode))
            {
                DataTable dataTable = Tools.FindDataTable(@"select CustomerMemo from SA_SaleOrder where code=@voucherCode ",new IDataParameter[] { new SqlParameter("@voucherCode", voucherCode) });
                if (Tools.HasDataInDataTable(dataTable))
                {
                    // When the column is NULL in the database this returns DBNull.Value rather
                    // than null, so callers should handle both.
                    return dataTable.Rows[0]["CustomerMemo"];
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
           
        }

        /// <summary>
        /// 判断当前销售订单还能否修改
        /// </summary>
        /// <param name="vouchercode"></param>
        /// <returns></returns>
        public bool IsVoucherCanUpdate(string vouchercode)
        {
            // True unless ValidateUpdate throws; any exception it raises counts as "cannot update"
            // and its message is dropped.
            bool result = true;
            ISaleOrderService iservice = ServiceFactory.getService() as ISaleOrderService;
            // Called outside the try block, so a failure while loading the order propagates to the
            // caller instead of returning false.
            SaleOrderDTO saleorderDTO = iservice.FindByCode(vouchercode);
            try
            {
                iservice.ValidateUpdate(saleorderDTO);
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        #region private method
        /// <summary>
        /// 订单转换为返回模型
        /// </summary>
        /// <param name="saleOrderDTO">销售订单</param>
        /// <param name="paramDicsValue">状态集合</param>
        /// <returns></returns>
        private MiniProgramViewModelDataResponse Convert(SaleOrderDTO saleOrderDTO, Dictionary<String, Dictionary<String, Object>> paramDicsValue)
        {
            // Turns the stored discount rate into a percentage: a rate of 0.85 becomes 85 before
            // FormatAmount, and "%" is appended.
            int PerHundred = 100;
            MiniProgramViewModelDataResponse viewModelDataResponse = new MiniProgramViewModelDataResponse();
            if (saleOrderDTO != null)
            {
                viewModelDataResponse.Id = saleOrderDTO.ID;
                viewModelDataResponse.VoucherTypeName = "销售订单";
                // A null distribution mode or any mode other than the two checked here is reported
                // as "OtherLogistics".
                if (saleOrderDTO.DistributionMode?.Id == SCMEnum.DistributionMode.SelfDistribution.Id)
                {
                    viewModelDataResponse.DistributionMode = "SelfDistribution";
                }
                else if (saleOrderDTO.DistributionMode?.Id == SCMEnum.DistributionMode.ThirdLogistics.Id)
                {
                    viewModelDataResponse.DistributionMode = "ThirdLogistics";
                }
                else
                {
                    viewModelDataResponse.DistributionMode = "OtherLogistics";
                }
                viewModelDataResponse.VoucherDate = SCMFormat.FormatDate(saleOrderDTO.VoucherDate);
                // The enum service resolves the state name. VoucherStateName is later extended in
                // AddExecuteResponse with execution texts, while CurrentVoucherState keeps the
                // bare name.
                if (saleOrderDTO.VoucherState != null && !string.IsNullOrEmpty(saleOrderDTO.VoucherState.Id))
                {
                    var enumItem = ServiceFactory.getService<IEnumService>().getEnumItem(saleOrderDTO.VoucherState.Id);
                    if (enumItem != null)
                    {
                        viewModelDataResponse.VoucherStateName = enumItem.Name;
                        viewModelDataResponse.CurrentVoucherState = enumItem.Name;
                    }
                }
                viewModelDataResponse.VoucherCode = saleOrderDTO.Code;
                viewModelDataResponse.Amount = (SCMFormat.FormatAmount(saleOrderDTO.OrigAmount == null ? decimal.Zero : saleOrderDTO.OrigAmount)).ToString();
                viewModelDataResponse.TaxAmount = (SCMFormat.FormatAmount(saleOrderDTO.OrigTaxAmount == null ? decimal.Zero : saleOrderDTO.OrigTaxAmount)).ToString();
                // The field names differ: LogisticsCode takes the order's TransDocNo, and
                // TransDocNo takes DeliveryCode.
                viewModelDataResponse.LogisticsCode = saleOrderDTO.TransDocNo;
                viewModelDataResponse.TransDocNo = saleOrderDTO.DeliveryCode;
                viewModelDataResponse.DiscountAmount = (SCMFormat.FormatAmount(saleOrderDTO.DiscountRate == null ? decimal.Zero : saleOrderDTO.DiscountRate * PerHundred)).ToString() + "%";
                LogisticsNetworkDTO logisticsNetworkDTO = saleOrderDTO.LogisticsNetwork;
                // When the navigation property is not loaded but an ID exists, the logistics
                // network is fetched by ID to get its name.
                if (logisticsNetworkDTO == null && saleOrderDTO.IdLogisticsNetwork != null)
                {
                    logisticsNetworkDTO = ServiceFactory.getService<ILogisticsNetworkService>().FindById(saleOrderDTO.IdLogisticsNetwork);
                }
                if (logisticsNetworkDTO != null)
                {
                    viewModelDataResponse.LogisticsNetworkName = logisticsNetworkDTO.Name;
                }
                viewModelDataResponse.LogisticsStatus = saleOrderDTO.LogisticsStatus?.Id;
                if (saleOrderDTO != null && saleOrderDTO.Idcustomer != null)
                {
                    // An unknown customer leaves PartnerCode and PartnerName null.
                    PartnerDTO partnerDTO = ServiceFactory.getService<IPartnerService>().FindByIdNoAuth(saleOrderDTO.Idcustomer);
                    viewModelDataResponse.PartnerCode = partnerDTO?.Code;
                    viewModelDataResponse.PartnerName = partnerDTO?.Name;
                }
                viewModelDataResponse.TransVehicleInfo = saleOrderDTO.TransVehicleInfo;
                viewModelDataResponse.TransDriverPhone = saleOrderDTO.TransDriverPhone;
                viewModelDataResponse.TransDriverPhone = saleOrderDTO.TransDriverPhone;
                viewModelDataResponse.CustomerMemo = TrimCustomerMemo(saleOrderDTO.CustomerMemo);
                if (saleOrderDTO?.IdSendPerson != null)
                {
                    IPersonService personService = ServiceFactory.getService<IPersonService>();
                    // Person and truck names are looked up by ID only when an ID is set; a missing
                    // record gives a null name.
                    viewModelDataResponse.SaleSendPersonName = personService.FindByIdNoAuth(saleOrderDTO.IdSendPerson)?.Name;
                }
                if (saleOrderDTO?.IdTransVehicle != null)
                {
                    ITruckService truckService = ServiceFactory.getService<ITruckService>();
                    viewModelDataResponse.TruckName = truckService.FindByIdNoAuth(saleOrderDTO.IdTransVehicle)?.Name;
                }
                //设置其他字段
                ConvertDynamicHeader(saleOrderDTO, viewModelDataResponse);
                // These flags are OR-ed across detail lines: one line with a nonzero executed
                // quantity makes the whole voucher executed, and likewise for a source voucher.
                bool hasExceuted = false;
                bool hasUpperSource = false;
                OtherResponse otherResponse = new OtherResponse();
                if (saleOrderDTO.SaleOrderDetails != null && saleOrderDTO.SaleOrderDetails.Count > 0)
                {
                    if (viewModelDataResponse.MiniProgramViewModelDetailResponses == null)
                    {
                        viewModelDataResponse.MiniProgramViewModelDetailResponses = new List<MiniProgramViewModelDetailResponse>();
                    }
                    foreach (SaleOrderDetailDTO detailDTO in saleOrderDTO.SaleOrderDetails)
                    {
                        MiniProgramViewModelDetailResponse detailResponse = ConvertDetail(detailDTO);
                        viewModelDataResponse.MiniProgramViewModelDetailResponses.Add(detailResponse);
                        var hasExecutedObj = GetDynamicFieldValue(detailResponse, "detailHasExecuted");
                        // The values were stored as booleans by ConvertDetail, so Boolean.Parse of
                        // their text succeeds; a missing key (null) is skipped.
                        if (!hasExceuted && hasExecutedObj != null && Boolean.Parse(hasExecutedObj.ToString()))
                        {
                            hasExceuted = true;
                        }
                        var hasUpperSourceObj = GetDynamicFieldValue(detailResponse, "hasUpperSource");
                        if (!hasUpperSource && hasUpperSourceObj != null && Boolean.Parse(hasUpperSourceObj.ToString()))
                        {
                            hasUpperSource = true;
                        }
                    }
                }
                // Both flags are always set, false when the order has no detail lines.
                SetDynamicFieldValue(viewModelDataResponse, "voucherExecuted", hasExceuted);
                SetDynamicFieldValue(viewModelDataResponse, "hasUpperSource", hasUpperSource);
                // Copies the bare state name before AddExecuteResponse appends execution texts, so
                // OtherResponse keeps the plain name.
                otherResponse.VoucherStateName = viewModelDataResponse.VoucherStateName;
                viewModelDataResponse.OtherResponse = otherResponse;
                //单据执行相关数据
                AddExecuteResponse(viewModelDataResponse, saleOrderDTO, paramDicsValue);
            }
            return viewModelDataResponse;

        }

        /// <summary>
        /// 添加销售订单执行状态
        /// </summary>
        /// <param name="viewModelDataResponse"></param>
        /// <param name="saleOrderDTO"></param>
        /// <param name="keyValuePairs"></param>
        private void AddExecuteResponse(MiniProgramViewModelDataResponse viewModelDataResponse, SaleOrderDTO saleOrderDTO, Dictionary<String, Dictionary<String, Object>> keyValuePairs)
        {
            // Builds one execution entry holding audit information, plus delivery, subscription,
            // dispatch, invoice, purchase and production information when the order has a
            // dictionary entry.
            ExecuteResponse executeResponse = new ExecuteResponse();
            executeResponse.VoucherCode = saleOrderDTO.Code;
            executeResponse.VoucherDate = SCMFormat.FormatDate(saleOrderDTO.VoucherDate);
            executeResponse.ExecuteStateResponses = new List<ExecuteStateResponse>();
            VoucherExecuteState.SaleOrderExecuteInfo execInfo = new VoucherExecuteState.SaleOrderExecuteInfo();
            ExecuteState.AuditInfo auditInfo = new ExecuteState.AuditInfo();
            auditInfo.AuditHeaderInfos = new List<ExecuteState.AuditHeaderInfo>();
            auditInfo.AuditDetailInfos = new List<ExecuteState.AuditDetailInfo>();
            ExecuteState.AuditHeaderInfo AuditHeaderInfo = new ExecuteState.AuditHeaderInfo
            {
                AuditStatus = ConvertVoucherAuditState(saleOrderDTO.VoucherState.Id)
            };
            ExecuteState.AuditDetailInfo auditDetailInfo = new ExecuteState.AuditDetailInfo();
            // Audit date is filled only when AuditedDate differs from DateTime.MinValue; otherwise
            // AuditDate keeps its default.
            if (saleOrderDTO.AuditedDate != DateTime.MinValue)
            {
                auditDetailInfo.AuditDate = SCMFormat.FormatDate(saleOrderDTO.AuditedDate);
            }
            auditInfo.AuditHeaderInfos.Add(AuditHeaderInfo);
            auditInfo.AuditDetailInfos.Add(auditDetailInfo);
            execInfo.AuditInfo = auditInfo;
            // Orders missing from the batch result keep their plain state name and get only audit
            // information.
            if (saleOrderDTO.ID != null && keyValuePairs.ContainsKey(saleOrderDTO.ID.ToString()))
            {
                var keyValues = keyValuePairs[saleOrderDTO.ID.ToString()];
                if (keyValues != null)
                {
                    List<String> stateNames = new List<String>();

                    //销货情况
                    ExecuteState.DeliveryInfo deliveryInfo = new ExecuteState.DeliveryInfo();
                    // Each ConvertByDic reads its own keys from the dictionary; the delivery,
                    // dispatch and invoice calls also return a status text that is appended to the
                    // state name.
                    string deliveryStateText = deliveryInfo.ConvertByDic(keyValues);
                    execInfo.DeliveryInfo = deliveryInfo;

                    //订单金额、订金金额、未收金额
                    ExecuteState.SubScriptInfo subScriptInfo = new ExecuteState.SubScriptInfo();
                    subScriptInfo.ConvertByDic(keyValues);
                    execInfo.SubScriptInfo = subScriptInfo;

                    //出货情况
                    ExecuteState.DispatchInfo dispatchInfo = new ExecuteState.DispatchInfo();
                    string dispatchStateText = dispatchInfo.ConvertByDic(keyValues);
                    execInfo.DispatchInfo = dispatchInfo;

                    //开票情况
                    ExecuteState.SaleInvoiceInfo invoiceInfo = new ExecuteState.SaleInvoiceInfo();
                    string invoiceStateText = invoiceInfo.ConvertByDic(keyValues);
                    execInfo.SaleInvoiceInfo = invoiceInfo;

                    //采购状态
                    ExecuteState.PUInfo PUInfo = new ExecuteState.PUInfo();
                    PUInfo.ConvertByDic(keyValues);
                    execInfo.PUInfo = PUInfo;

                    //生产状态
                    ExecuteState.MPInfo MPInfo = new ExecuteState.MPInfo();
                    MPInfo.ConvertByDic(keyValues);
                    execInfo.MPInfo = MPInfo;

                    stateNames.Add(viewModelDataResponse.VoucherStateName);
                    stateNames.Add(deliveryStateText);
                    stateNames.Add(dispatchStateText);
                    stateNames.Add(invoiceStateText);

                    // Joined with single spaces and then trimmed only at the ends: state "A" with
                    // texts "部分销货", "" and "已开票" gives "A 部分销货  已开票", with a double space left in
                    // the middle.
                    viewModelDataResponse.VoucherStateName = String.Join(" ", stateNames).Trim();
                }
            }
            // Added even when no execution data was found, so ExecuteResponse always has exactly
            // one entry.
            executeResponse.ExecuteStateResponses.Add(execInfo);
            viewModelDataResponse.ExecuteResponse = executeResponse;
        }

        /// <summary>
        /// 转换成MiniProgramViewModelDetailResponse
        /// </summary>
        /// <param name="detailDTO">入参</param>
        /// <returns></returns>
        private MiniProgramViewModelDetailResponse ConvertDetail(SaleOrderDetailDTO detailDTO)
        {
            // A null detail yields an empty response object.
            MiniProgramViewModelDetailResponse detailResponse = new MiniProgramViewModelDetailResponse();
            if (detailDTO != null)
            {
                detailResponse.Id = detailDTO.ID;
                detailResponse.InventoryBarCode = detailDTO.InventoryBarCode;
                if (detailDTO.Inventory != null)
                {
                    // Code and name are combined as 【code】name for display, and also kept
                    // separately.
                    detailResponse.InventoryCodeName = $"【{detailDTO.Inventory.Code}】{detailDTO.Inventory.Name}";
                    detailResponse.InventoryCode = detailDTO.Inventory.Code;
                    detailResponse.InventoryName = detailDTO.Inventory.Name;
                    detailResponse.InventorySpecification = detailDTO.Inventory.Specification;
                    // 图片附件
                    detailResponse.InventoryImageFile = detailDTO.Inventory.ImageFile;
                    detailResponse.InventoryDefaultImageUrl = GetInventoryDefaultImageUrl(detailDTO.Inventory.ImageFile);
                }
                // Quantities are formatted under the quantity precision setting and followed
                // directly by the unit name; a null quantity shows as zero.
                detailResponse.Quantity = SCMFormat.FormatQuantityIsControlQuantityValidDecimal(detailDTO.Quantity == null ? decimal.Zero : detailDTO.Quantity) + detailDTO.Unit.Name;
                detailResponse.CountQuantity = SCMFormat.FormatQuantityIsControlQuantityValidDecimal(detailDTO.ExecutedQuantity == null ? decimal.Zero : detailDTO.ExecutedQuantity) + detailDTO.Unit.Name;
                // Each free item reads the dynamic field twice; a null value stays null, anything
                // else becomes its text.
                detailResponse.Freeitem0 = detailDTO.GetDynamicFieldValue("freeitem0") == null ? null : detailDTO.GetDynamicFieldValue("freeitem0").ToString();
                detailResponse.Freeitem1 = detailDTO.GetDynamicFieldValue("freeitem1") == null ? null : detailDTO.GetDynamicFieldValue("freeitem1").ToString();
                detailResponse.Freeitem2 = detailDTO.GetDynamicFieldValue("freeitem2") == null ? null : detailDTO.GetDynamicFieldValue("freeitem2").ToString();
                detailResponse.Freeitem3 = detailDTO.GetDynamicFieldValue("freeitem3") == null ? null : detailDTO.GetDynamicFieldValue("freeitem3").ToString();
                detailResponse.Freeitem4 = detailDTO.GetDynamicFieldValue("freeitem4") == null ? null : detailDTO.GetDynamicFieldValue("freeitem4").ToString();
                detailResponse.Freeitem5 = detailDTO.GetDynamicFieldValue("freeitem5") == null ? null : detailDTO.GetDynamicFieldValue("freeitem5").ToString();
                detailResponse.Freeitem6 = detailDTO.GetDynamicFieldValue("freeitem6") == null ? null : detailDTO.GetDynamicFieldValue("freeitem6").ToString();
                detailResponse.Freeitem7 = detailDTO.GetDynamicFieldValue("freeitem7") == null ? null : detailDTO.GetDynamicFieldValue("freeitem7").ToString();
                detailResponse.Freeitem8 = detailDTO.GetDynamicFieldValue("freeitem8") == null ? null : detailDTO.GetDynamicFieldValue("freeitem8").ToString();
                detailResponse.Freeitem9 = detailDTO.GetDynamicFieldValue("freeitem9") == null ? null : detailDTO.GetDynamicFieldValue("freeitem9").ToString();
                // Prices use the discounted and tax-inclusive unit prices in the original
                // currency, formatted under the price precision setting.
                detailResponse.Price = SCMFormat.FormatPriceIsControlPriceValidDecimal(detailDTO.OrigDiscountPrice);
                detailResponse.TaxPrice = SCMFormat.FormatPriceIsControlPriceValidDecimal(detailDTO.OrigTaxPrice);
                detailResponse.Amount = SCMFormat.FormatAmount(detailDTO.OrigDiscountAmount == null ? decimal.Zero : detailDTO.OrigDiscountAmount).ToString();
                detailResponse.TaxAmount = SCMFormat.FormatAmount(detailDTO.OrigTaxAmount == null ? decimal.Zero : detailDTO.OrigTaxAmount).ToString();
                detailResponse.DetailMemo = detailDTO.DetailMemo;//明细摘要
                //设置其他字段--明细
                ConvertDynamicDetail(detailDTO, detailResponse);
                // A null executed quantity becomes 0 through GetValueOrDefault, so only a nonzero
                // value marks the line as executed; Convert reads this key back.
                SetDynamicFieldValue(detailResponse, "detailHasExecuted", (detailDTO?.ExecutedQuantity).GetValueOrDefault() != 0);
                // True whenever the line has a source voucher type; Convert combines it across
                // lines into the order-level hasUpperSource flag.
                SetDynamicFieldValue(detailResponse, "hasUpperSource", detailDTO?.IdsourceVoucherType != null);
            }
            return detailResponse;
        }
        #endregion
    }
}
