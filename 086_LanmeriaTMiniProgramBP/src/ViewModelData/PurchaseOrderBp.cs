/*
 * Converts purchase orders into the mini-program's list and detail response objects. GetData calls
 * the private FindData, which builds a text filter from partner IDs, date ranges, state codes, the
 * stock-in option and the voucher code, then loads the matching orders in batch. The list Convert
 * then pages those orders in memory and gets execution figures for every order on the page with
 * one aggregated query in GetExecuteStates. It maps each order through the per-order Convert,
 * which runs the details through ConvertDetail, sets execution flags and calls AddExecuteResponse
 * to attach and summarise execution state. The paging work is split between FindData and Convert,
 * so both must receive the same PageInfo.
 */
using Lanmeria.T.MiniProgram.Model;
using Lanmeria.T.MiniProgram.Model.Response;
using Lanmeria.T.MiniProgram.Model.Response.ExecuteState;
using Lanmeria.T.MiniProgram.Model.Response.VoucherExecuteState;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Ufida.T.AA.DTO;
using Ufida.T.AA.Interface;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Dal;
using Ufida.T.EAP.DataStruct.Expression;
using Ufida.T.EAP.Domains;
// using Ufida.T.EAP.DTO.Interface; nothing here uses it, and in the one-assembly build that namespace would hide the class Ufida.T.EAP.Domains.DTO
using Ufida.T.EAP.FileHandle.Interface;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.Voucher.Interface;
using Ufida.T.LM.DTO;
using Ufida.T.LM.Interface;
using Ufida.T.PU.DTO;
using Ufida.T.PU.Interface;
using Ufida.T.SCM.Base;
using Ufida.T.SCM.BusinessApplication;
using Ufida.T.SCM.DTO;

namespace Lanmeria.T.MiniProgram.BP.ViewModelData
{
    /// <summary>
    /// 采购订单视图模型
    /// </summary>
    public class PurchaseOrderBp : ViewModelDataBP
    {
        /// <summary>
        /// 日志
        /// </summary>
        private readonly ILog logMgr = LogManager.GetLogger("miniProgramForLogistics.log", "PurchaseOrderBp");

        public PurchaseOrderBp()
        {
        }

        /// <summary>
        /// Hands the voucher type code to the base class unchanged.
        /// </summary>
        public PurchaseOrderBp(string voucherTypeCode) : base(voucherTypeCode)
        {
        }

        /// <summary>
        /// 获取订单数据
        /// </summary>
        /// <param name="requestInfo"></param>
        /// <param name="responseInfos"></param>
        public void GetData(MiniProgramViewModelDataRequest requestInfo, List<MiniProgramViewModelDataResponse> responseInfos)
        {
            // The whole body sits inside the try, so a failure in querying or converting is logged
            // here before it goes back to the caller.
            try
            {
                logMgr.Warn($"GetData-BEGIN");

                // The new list exists only inside this method because the parameter is passed by
                // value. Callers must pass a non-null list to see any results.
                if (responseInfos == null)
                {
                    responseInfos = new List<MiniProgramViewModelDataResponse>();
                }

                var outParm = 0;
                // This overload runs FindData with operate type 0, so when PageInfo is set the
                // query is limited to orders up to the end of the requested page.
                var list = FindData(requestInfo, out outParm);
                if (list != null && list.Count > 0)
                {
                    // Convert applies the second half of the paging and maps each order on the
                    // page.
                    responseInfos.AddRange(Convert(requestInfo, list));
                }
                logMgr.Warn($"GetData-END");
            }
            catch (Exception ex)
            {
                logMgr.Error(ex);
                // The exception goes back to the caller after logging; GetData adds no results
                // when this happens.
                throw ex;
            }
        }

        /// <summary>
        /// 转换
        /// </summary>
        /// <param name="requestInfo">请求信息</param>
        /// <param name="list">域对象集合</param>
        /// <returns>返回数据</returns>
        public override List<MiniProgramViewModelDataResponse> Convert(MiniProgramViewModelDataRequest requestInfo, IList list)
        {
            List<PurchaseOrderDTO> items = new List<PurchaseOrderDTO>();
            // With PageInfo set, the list from FindData holds at most the first
            // (PageIndex+1)*PageSize orders, so skipping PageIndex*PageSize leaves the current
            // page. For example, PageIndex 2 and PageSize 10 make FindData return up to 30 orders;
            // this skips 20 and takes 10, giving orders 21 to 30. PageIndex is therefore
            // zero-based.
            if (requestInfo.PageInfo != null)
            {
                int pageIndex = requestInfo.PageInfo.PageIndex;
                int pageSize = requestInfo.PageInfo.PageSize;
                IEnumerable<PurchaseOrderDTO> temp = new List<PurchaseOrderDTO>();
                // OfType drops any element that is not a PurchaseOrderDTO. Skip returns a lazy
                // sequence that is not null, and Count() is what enumerates it.
                temp = list.OfType<PurchaseOrderDTO>().Skip(pageIndex * pageSize);
                if (temp == null || temp.Count() <= 0)
                {
                    // A page past the end yields null items, which leads to an empty result list
                    // rather than an exception.
                    items = null;
                }
                else
                {
                    items = temp.Take(pageSize).ToList();
                }
            }
            else
            {
                // Without PageInfo, every order returned by FindData is converted.
                items = list.OfType<PurchaseOrderDTO>().ToList();
            }

            var res = new List<MiniProgramViewModelDataResponse>();
            if (items != null && items.Count > 0)
            {
                //聚合参数
                List<string> ids = items.Select(item => (item.ID).ToString()).Distinct().ToList();
                // One query gets the execution figures for all orders on the page instead of one
                // query per order. Distinct keeps each ID once in the IN list, and the result is
                // keyed by the ID string.
                var paramDicsValue = GetExecuteStates(ids);
                foreach (PurchaseOrderDTO item in items)
                {
                    // An order with no entry in the dictionary is still converted, but it gets
                    // only audit and ship information in its execution response.
                    var response = Convert(item, paramDicsValue);
                    res.Add(response);
                }
            }
            return res;
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="requestInfo">查询条件</param>
        /// <returns>返回数据</returns>
        public override System.Collections.IList FindData(MiniProgramViewModelDataRequest requestInfo)
        {
            var totalcount = 0;
            // Operate type 1 skips both the counting and the page-ID restriction, so this returns
            // every matching order even when PageInfo is set, and totalcount stays 0.
            return FindData(requestInfo, 1, out totalcount);
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="requestInfo">查询条件</param>
        /// <param name="totalcount">查询总数</param>
        /// <returns>返回数据</returns>
        public override System.Collections.IList FindData(MiniProgramViewModelDataRequest requestInfo, out int totalcount)
        {
            // Operate type 0 turns on counting and the page-ID restriction in the private
            // overload.
            return FindData(requestInfo, 0, out totalcount);
        }

        /// <summary>
        /// Each condition begins with AND, so the leading "1 = 1" lets any subset of conditions be
        /// appended in any combination. The finished filter text is passed to both batch queries
        /// below.
        /// </summary>
        private System.Collections.IList FindData(MiniProgramViewModelDataRequest requestInfo, int iOperateType, out int totalcount)
        {
            logMgr.Warn($"FindData-BEGIN");

            var purchaseOrderService = ServiceFactory.getService<IPurchaseOrder>();
            StringBuilder filter = new StringBuilder();
            // IdPartners comes from the base class. When it is empty, no partner condition is
            // added. Otherwise its values are joined into an IN list, so partners 3 and 7 give "IN
            // (3,7)".
            if (IdPartners.Count == 0)
            {
                filter.AppendLine(" 1 = 1 ");
            }
            else
            {
                filter.AppendLine(" 1 = 1 AND PurchaseOrderDTO.idpartner IN (" + string.Join(",", IdPartners) + ") ");
            }

            // beginDateString and endDateString are base-class fields that are appended without
            // quotes, so they must already hold complete SQL literals.
            if (!SCMSystem.IsNullOrEmpty(beginDateString))
            {
                filter.AppendLine(" AND PurchaseOrderDTO.voucherdate >= " + beginDateString + " ");
            }
            if (!SCMSystem.IsNullOrEmpty(endDateString))
            {
                filter.AppendLine(" AND PurchaseOrderDTO.voucherdate <= " + endDateString + " ");
            }

            //日期
            DateInfo dateInfo = requestInfo.DateInfo;
            if (dateInfo != null)
            {
                // A request date is used only if DateTime.TryParse accepts it; other strings are
                // ignored. The parsed value is written back in quotes using DateTime's default
                // ToString, and these bounds combine with the base-class range above.
                if (null != dateInfo.BeginDate && DateTime.TryParse(dateInfo.BeginDate, out DateTime bd))
                {
                    logMgr.Warn($"FindData-RequestInfo-DateInfo-BeginDate:{dateInfo.BeginDate}");
                    filter.AppendLine($" AND PurchaseOrderDTO.voucherdate >= '{bd}' ");
                }
                if (null != dateInfo.EndDate && DateTime.TryParse(dateInfo.EndDate, out DateTime ed))
                {
                    logMgr.Warn($"FindData-RequestInfo-DateInfo-EndDate:{dateInfo.EndDate}");
                    filter.AppendLine($" AND PurchaseOrderDTO.voucherdate <= '{ed}' ");
                }
            }

            //状态
            logMgr.Warn($"FindData-RequestInfo-VoucherState:{requestInfo.VoucherState}");
            // VoucherState and ShipStatus are applied only when they parse as integers. The parsed
            // number, not the raw text, is placed in the quotes.
            if (!String.IsNullOrEmpty(requestInfo.VoucherState) && Int32.TryParse(requestInfo.VoucherState, out Int32 iVoucherState))
            {
                filter.AppendLine($" AND PurchaseOrderDTO.voucherState='{iVoucherState}' ");
            }

            logMgr.Warn($"FindData-RequestInfo-ShipStatus:{requestInfo.ShipStatus}");
            if (!String.IsNullOrEmpty(requestInfo.ShipStatus) && Int32.TryParse(requestInfo.ShipStatus, out Int32 iShipStatus))
            {
                filter.AppendLine($" AND PurchaseOrderDTO.ShipStatus='{iShipStatus}' ");
            }

            //是否未入库
            String voucherInStockState = requestInfo.VoucherInStockState;
            logMgr.Warn($"FindData-RequestInfo-VoucherInStockState:{voucherInStockState}");
            // Only the values "201" and "257" add a condition; any other non-empty value adds
            // nothing. Both branches sum, per purchase order detail line, the quantities in
            // ST_RDRecordSourceRelation rows whose source voucher type is 27.
            if (!String.IsNullOrEmpty(voucherInStockState))
            {
                if (voucherInStockState.Equals("201"))
                {
                    // Excludes any order that has at least one detail line whose summed quantity
                    // is non-zero.
                    filter.AppendLine($@" AND PurchaseOrderDTO.id not in (
select pob.idPurchaseOrderDTO
from PU_PurchaseOrder_b pob
	inner join (
		select sourceVoucherDetailId, SUM(isnull(quantity, 0)) as quantity
		from ST_RDRecordSourceRelation
		where idsourcevouchertype=27
		group by sourceVoucherDetailId
	) rds on rds.sourceVoucherDetailId=pob.id
		and ISNULL(rds.quantity, 0) <> 0)
                    ");
                }
                else if (voucherInStockState.Equals("257"))
                {
                    // Keeps only the orders that have a detail line with an absolute summed
                    // quantity above zero. That is the same test as "<> 0" in the other branch, so
                    // this returns exactly the orders that value excludes.
                    filter.AppendLine($@" AND PurchaseOrderDTO.id in (
select pob.idPurchaseOrderDTO
from PU_PurchaseOrder_b pob
	inner join (
		select sourceVoucherDetailId, SUM(isnull(quantity, 0)) as quantity
		from ST_RDRecordSourceRelation
		where idsourcevouchertype=27
		group by sourceVoucherDetailId
	) rds on rds.sourceVoucherDetailId=pob.id
		and ABS(ISNULL(rds.quantity, 0)) > 0)
                    ");
                }
            }

            //编号
            if (requestInfo.SearchDetail || !string.IsNullOrEmpty(requestInfo.VoucherCode))
            {
                // The condition is added whenever SearchDetail is set or a code is given. The code
                // passes through Tools.SqlReplace before it is quoted and is matched exactly, not
                // with LIKE.
                filter.AppendLine($" AND PurchaseOrderDTO.code = '{Tools.SqlReplace(requestInfo.VoucherCode)}' ");
            }

            //分页
            totalcount = 0;
            // Here pageIndex is the number of orders up to the end of the requested page, not a
            // page number. When more orders match than that, only the first that many IDs are kept
            // through an IN condition; otherwise the filter is left as it is. For example, 45
            // matches with PageIndex 1 and PageSize 20 give an end of 40 < 45, so 40 IDs go in,
            // and Convert later skips 20 and takes 20.
            if (iOperateType == 0 && requestInfo.PageInfo != null)
            {
                var totalResult = SCMList.BatchFindPurchaseOrderIDs(filter.ToString(), true);
                //获取总条数
                int pageIndex = (requestInfo.PageInfo.PageIndex + 1) * requestInfo.PageInfo.PageSize;
                if (totalResult.Count > pageIndex)
                {
                    //获取当前页所用ID
                    int[] purchaseOrderIDs = new int[pageIndex];
                    for (var i = 0; i < pageIndex; i++)
                    {
                        // Each element is cast to PurchaseOrderDTO and its ID converted with
                        // ToInt. This assumes the ID batch returns orders in the same order as the
                        // list batch below.
                        purchaseOrderIDs[i] = ((PurchaseOrderDTO)totalResult[i]).ID.ToInt();
                    }
                    filter.AppendLine(" AND PurchaseOrderDTO.ID IN (" + string.Join(",", purchaseOrderIDs) + ") ");
                }
                // totalcount is the number of all matching orders, not the size of the page.
                totalcount = totalResult.Count;
            }

            //返回数据
            var resultList = SCMList.BatchFindPurchaseOrderList(filter.ToString(), true);
            logMgr.Warn($"FindData-END");
            return resultList;
        }

        #region 查询订单执行状态

        /// <summary>
        /// Returns a map from order ID string to a map of column name to value, holding receipt,
        /// quality-arrival and purchase-arrival figures and their state labels. The per-order
        /// Convert passes it on to AddExecuteResponse, which looks entries up by the same ID
        /// string.
        /// </summary>
        private Dictionary<string, Dictionary<String, Object>> GetExecuteStates(List<String> purchaseOrderIds)
        {
            Dictionary<string, Dictionary<String, Object>> dictionary = new Dictionary<string, Dictionary<string, object>>();

            //执行情况查询
            IPurchaseOrderWorkbenchService purchaseOrderWorkbenchService = ServiceFactory.getService<IPurchaseOrderWorkbenchService>();
            // Each workbench method returns SQL text that is inlined below as a derived table.
            // Each must expose an ID column, because the joins match on it.
            String purchaseReceiveExecSql = purchaseOrderWorkbenchService.GetPurchaseReceiveStateSql(purchaseOrderIds);
            String qualityArrivalExecSql = purchaseOrderWorkbenchService.GetQualityArrivalStateSql(purchaseOrderIds);
            // The three fragments are built from the same ID list as the outer WHERE clause.
            String purchaseArrivalExecSql = purchaseOrderWorkbenchService.GetPurchaseArrivalStateSql(purchaseOrderIds);

            //聚合查询sql
            String sql = $@"
SELECT PurchaseOrderDTO.ID
    , PurchaseOrderDTO.Code
    --入库情况-总数量
    , purchaseReceiveExecSql.totalQuantityForPurchaseReceive
    --入库情况-入库数量
    , purchaseReceiveExecSql.totalReceiveInQuantity
    --入库情况-未入库数量
    , purchaseReceiveExecSql.totalNoReceiveInQuantity
    --入库情况
    , (CASE WHEN purchaseReceiveExecSql.PurchaseOrderReceiveState IS NULL THEN '未入库'
        WHEN purchaseReceiveExecSql.PurchaseOrderReceiveState = 0 THEN '未入库'
        WHEN purchaseReceiveExecSql.PurchaseOrderReceiveState = 1 THEN '部分入库'
        WHEN purchaseReceiveExecSql.PurchaseOrderReceiveState = 2 THEN '已入库'
        ELSE ''
    END) AS ReceiveState

    --到货情况-总数量
    , qualityArrivalExecSql.totalQuantityForSaleDelivery
    --到货情况-总到货数量
    , qualityArrivalExecSql.totalQualityArrivalQuantity
    --到货情况-总未到货数量
    , qualityArrivalExecSql.totalNoQualityArrivalQuantity
    --到货情况-总未到货金额
    , qualityArrivalExecSql.sumNoQualityArrivalOrigAmount
    --到货情况
    , (CASE WHEN qualityArrivalExecSql.PurchaseOrderQualityArrivalState IS NULL THEN '未到货'
        WHEN qualityArrivalExecSql.PurchaseOrderQualityArrivalState = 0 THEN '未到货'
        WHEN qualityArrivalExecSql.PurchaseOrderQualityArrivalState = 1 THEN '部分到货'
        WHEN qualityArrivalExecSql.PurchaseOrderQualityArrivalState = 2 THEN '已到货'
        ELSE ''
    END) AS QualityArrivalState

    --进货情况-总数量
    --, purchaseArrivalExecSql.totalQuantityForSaleDelivery
    --进货情况-总进货数量
    , purchaseArrivalExecSql.totalPurchaseArrivalQuantity
    --进货情况-总未进货数量
    , purchaseArrivalExecSql.totalNoPurchaseArrivalQuantity
    --进货情况-总未进货金额
    , purchaseArrivalExecSql.sumNoPurchaseArrivalOrigAmount
    --进货情况
    , (CASE WHEN purchaseArrivalExecSql.PurchaseOrderPurchaseArrivalState IS NULL THEN '未进货'
        WHEN purchaseArrivalExecSql.PurchaseOrderPurchaseArrivalState = 0 THEN '未进货'
        WHEN purchaseArrivalExecSql.PurchaseOrderPurchaseArrivalState = 1 THEN '部分进货'
        WHEN purchaseArrivalExecSql.PurchaseOrderPurchaseArrivalState = 2 THEN '已进货'
        ELSE ''
    END) AS PurchaseArrivalState

FROM PU_PurchaseOrder PurchaseOrderDTO
    LEFT JOIN ({purchaseReceiveExecSql}) purchaseReceiveExecSql ON purchaseReceiveExecSql.ID = PurchaseOrderDTO.ID
    LEFT JOIN ({qualityArrivalExecSql}) qualityArrivalExecSql ON qualityArrivalExecSql.ID = PurchaseOrderDTO.ID
    LEFT JOIN ({purchaseArrivalExecSql}) purchaseArrivalExecSql ON purchaseArrivalExecSql.ID = PurchaseOrderDTO.ID
WHERE PurchaseOrderDTO.ID IN ({string.Join(",", purchaseOrderIds).Replace(",,", ",")})
            ";

            // The aggregated query runs once for the whole page and takes no SQL parameters; all
            // values are already in the text.
            var datatable = DBSessionFactory.getDBSession().findDataTable(sql);

            if (datatable != null && datatable.Rows != null && datatable.Rows.Count > 0)
            {
                foreach (DataRow dataRow in datatable.Rows)
                {
                    Dictionary<string, Object> singlePodExecution = new Dictionary<string, object>();
                    // Each column is copied only if it exists in the result, so a missing column
                    // leaves its key absent and the ConvertByDic methods see only the keys that
                    // are present. totalQuantityForSaleDelivery here comes from the
                    // quality-arrival subquery.
                    if (datatable.Columns.Contains("totalQuantityForPurchaseReceive"))
                    {
                        singlePodExecution.Add("totalQuantityForPurchaseReceive", dataRow["totalQuantityForPurchaseReceive"]);
                    }
                    if (datatable.Columns.Contains("totalReceiveInQuantity"))
                    {
                        singlePodExecution.Add("totalReceiveInQuantity", dataRow["totalReceiveInQuantity"]);
                    }
                    if (datatable.Columns.Contains("totalNoReceiveInQuantity"))
                    {
                        singlePodExecution.Add("totalNoReceiveInQuantity", dataRow["totalNoReceiveInQuantity"]);
                    }
                    if (datatable.Columns.Contains("ReceiveState"))
                    {
                        singlePodExecution.Add("ReceiveState", dataRow["ReceiveState"]);
                    }
                    if (datatable.Columns.Contains("totalQuantityForSaleDelivery"))
                    {
                        singlePodExecution.Add("totalQuantityForSaleDelivery", dataRow["totalQuantityForSaleDelivery"]);
                    }
                    if (datatable.Columns.Contains("totalQualityArrivalQuantity"))
                    {
                        singlePodExecution.Add("totalQualityArrivalQuantity", dataRow["totalQualityArrivalQuantity"]);
                    }
                    if (datatable.Columns.Contains("totalNoQualityArrivalQuantity"))
                    {
                        singlePodExecution.Add("totalNoQualityArrivalQuantity", dataRow["totalNoQualityArrivalQuantity"]);
                    }
                    if (datatable.Columns.Contains("sumNoQualityArrivalOrigAmount"))
                    {
                        singlePodExecution.Add("sumNoQualityArrivalOrigAmount", dataRow["sumNoQualityArrivalOrigAmount"]);
                    }
                    if (datatable.Columns.Contains("QualityArrivalState"))
                    {
                        singlePodExecution.Add("QualityArrivalState", dataRow["QualityArrivalState"]);
                    }
                    if (datatable.Columns.Contains("totalPurchaseArrivalQuantity"))
                    {
                        singlePodExecution.Add("totalPurchaseArrivalQuantity", dataRow["totalPurchaseArrivalQuantity"]);
                    }
                    if (datatable.Columns.Contains("totalNoPurchaseArrivalQuantity"))
                    {
                        singlePodExecution.Add("totalNoPurchaseArrivalQuantity", dataRow["totalNoPurchaseArrivalQuantity"]);
                    }
                    if (datatable.Columns.Contains("sumNoPurchaseArrivalOrigAmount"))
                    {
                        singlePodExecution.Add("sumNoPurchaseArrivalOrigAmount", dataRow["sumNoPurchaseArrivalOrigAmount"]);
                    }
                    if (datatable.Columns.Contains("PurchaseArrivalState"))
                    {
                        singlePodExecution.Add("PurchaseArrivalState", dataRow["PurchaseArrivalState"]);
                    }
                    // The key is the ID's string form, matching the lookup in AddExecuteResponse.
                    // Dictionary.Add throws if the same ID appears in two rows.
                    dictionary.Add(dataRow["ID"].ToString(), singlePodExecution);
                }
            }

            return dictionary;
        }

        #endregion

        #region 转换方法

        /// <summary>
        /// 转换采购订单数据
        /// </summary>
        /// <param name="purchaseOrderDTO">数据对象</param>
        /// <param name="paramDicsValue">聚合参数</param>
        /// <returns>返回数据</returns>
        private MiniProgramViewModelDataResponse Convert(PurchaseOrderDTO purchaseOrderDTO, Dictionary<string, Dictionary<String, Object>> paramDicsValue)
        {
            // rate turns a fractional discount rate into a percentage, so 0.95 becomes 95 and is
            // shown as "95%" after formatting.
            const int rate = 100;
            MiniProgramViewModelDataResponse miniProgramViewModelDataResponse = new MiniProgramViewModelDataResponse();
            // A null order produces an empty response object rather than an exception.
            if (purchaseOrderDTO != null)
            {
                miniProgramViewModelDataResponse.Id = purchaseOrderDTO.ID;
                miniProgramViewModelDataResponse.VoucherTypeName = "采购订单";
                DateTime? voucherDate = purchaseOrderDTO.VoucherDate;
                miniProgramViewModelDataResponse.VoucherDate = SCMFormat.FormatDate(purchaseOrderDTO.VoucherDate);
                // The state name is looked up through the enum service and stored twice.
                // AddExecuteResponse later extends VoucherStateName, while CurrentVoucherState
                // keeps the plain name.
                if (purchaseOrderDTO.VoucherState != null && !string.IsNullOrEmpty(purchaseOrderDTO.VoucherState.Id))
                {
                    Ufida.T.EAP.Domains.EnumItem voucherStateItem = ServiceFactory.getService<IEnumService>().getEnumItem(purchaseOrderDTO.VoucherState.Id);
                    if (voucherStateItem != null)
                    {
                        miniProgramViewModelDataResponse.VoucherStateName = voucherStateItem.Name;
                        miniProgramViewModelDataResponse.CurrentVoucherState = voucherStateItem.Name;
                    }
                }
                miniProgramViewModelDataResponse.VoucherCode = purchaseOrderDTO.Code;
                miniProgramViewModelDataResponse.LogisticsCode = purchaseOrderDTO.TransDocNo;
                // The logistics company name stays null when SCMEnum finds no matching item.
                if (purchaseOrderDTO != null && purchaseOrderDTO?.LogisticsCampany?.Id != null)
                {
                    Ufida.T.EAP.Domains.EnumItem logisticsCampanyItem = SCMEnum.GetEnumValue(purchaseOrderDTO?.LogisticsCampany?.Id);
                    miniProgramViewModelDataResponse.LogisticsCampany = logisticsCampanyItem?.Name;
                }
                // A null discount rate shows as 0%.
                decimal? discountRate = purchaseOrderDTO.DiscountRate != null ? purchaseOrderDTO.DiscountRate * rate : 0;
                miniProgramViewModelDataResponse.DiscountAmount = $"{SCMFormat.FormatAmount(discountRate)}%";
                miniProgramViewModelDataResponse.AcceptDate = purchaseOrderDTO.AcceptDate.HasValue ? SCMFormat.FormatDate(purchaseOrderDTO.AcceptDate.Value) : null;
                miniProgramViewModelDataResponse.LinkMan = purchaseOrderDTO.LinkMan;
                miniProgramViewModelDataResponse.LinkTelphone = purchaseOrderDTO.LinkTelphone;
                miniProgramViewModelDataResponse.AcceptAddress = purchaseOrderDTO.AcceptAddress;
                miniProgramViewModelDataResponse.Memo = purchaseOrderDTO.Memo;

                // The partner is found without a permission check. If none is found, the code and
                // name stay null.
                if (purchaseOrderDTO != null && purchaseOrderDTO.Idpartner != null)
                {
                    IPartnerService partnerService = ServiceFactory.getService<IPartnerService>();
                    PartnerDTO Partner = partnerService.FindByIdNoAuth(purchaseOrderDTO.Idpartner);
                    miniProgramViewModelDataResponse.PartnerCode = Partner?.Code;
                    miniProgramViewModelDataResponse.PartnerName = Partner?.Name;
                }

                // Dynamic header fields are filled before ShipStatus is appended to the same
                // dynamic key and value lists.
                ConvertDynamicHeader(purchaseOrderDTO, miniProgramViewModelDataResponse);
                SetReturnShipStatus(purchaseOrderDTO, miniProgramViewModelDataResponse);
                // amountTemp and taxAmountTemp are filled by ConvertDetail through ref, and each
                // flag becomes true as soon as one detail reports it.
                decimal amountTemp = 0;
                decimal taxAmountTemp = 0;
                bool hasDetailExecutedFlag = false;     // 表头的执行状态是否基于表体的执行状态
                bool hasDetailHasUpperSource = false;     // 表头的执行状态是否基于表体的根据是否存在上游单据
                OtherResponse otherResponse = new OtherResponse();
                if (purchaseOrderDTO.PurchaseOrderDetails != null && purchaseOrderDTO.PurchaseOrderDetails.Count > 0)
                {
                    if (null == miniProgramViewModelDataResponse.MiniProgramViewModelDetailResponses)
                    {
                        miniProgramViewModelDataResponse.MiniProgramViewModelDetailResponses = new List<MiniProgramViewModelDetailResponse>();
                    }
                    foreach (var detailDTO in purchaseOrderDTO.PurchaseOrderDetails)
                    {
                        var detailResponse = ConvertDetail(detailDTO, ref amountTemp, ref taxAmountTemp);
                        miniProgramViewModelDataResponse.MiniProgramViewModelDetailResponses.Add(detailResponse);
                        object detailHasExecutedObj = GetDynamicFieldValue(detailResponse, "detailHasExecuted");
                        // The flags are read back from the dynamic fields that ConvertDetail has
                        // just set on the detail response. Boolean.Parse runs on their string
                        // form.
                        if (!hasDetailExecutedFlag && null != detailHasExecutedObj && Boolean.Parse(detailHasExecutedObj.ToString()))
                        {
                            hasDetailExecutedFlag = true;
                        }
                        object detailHasUpperSourceObj = GetDynamicFieldValue(detailResponse, "hasUpperSource");
                        if (!hasDetailHasUpperSource && null != detailHasUpperSourceObj && Boolean.Parse(detailHasUpperSourceObj.ToString()))
                        {
                            hasDetailHasUpperSource = true;
                        }
                    }
                }
                // voucherExecuted is true when any detail has a non-zero CountQuantity. Because of
                // the short-circuit ||, HasDownPurchaseOrder queries the database only when no
                // detail has done so.
                SetDynamicFieldValue(miniProgramViewModelDataResponse, "voucherExecuted", hasDetailExecutedFlag || HasDownPurchaseOrder(purchaseOrderDTO.ID));
                SetDynamicFieldValue(miniProgramViewModelDataResponse, "hasUpperSource", hasDetailHasUpperSource);

                // 门户待处理待办信息
                otherResponse.VoucherStateName = miniProgramViewModelDataResponse.VoucherStateName;
                miniProgramViewModelDataResponse.OtherResponse = otherResponse;

                // 聚合执行情况
                AddExecuteResponse(miniProgramViewModelDataResponse, purchaseOrderDTO, paramDicsValue);

                // The header totals are the sums of the formatted detail amounts, formatted once
                // more.
                miniProgramViewModelDataResponse.Amount = SCMFormat.FormatAmount(amountTemp).ToString();
                miniProgramViewModelDataResponse.TaxAmount = SCMFormat.FormatAmount(taxAmountTemp).ToString();

                // The source marketing organ is found without a permission check, and a missing
                // organ leaves the code and name null.
                if (purchaseOrderDTO != null && purchaseOrderDTO.IdSourceMarketingOrgan != null)
                {
                    IMarketingOrganService marketingOrganService = ServiceFactory.getService<IMarketingOrganService>();
                    MarketingOrganDTO marketingOrganDTO = marketingOrganService.FindByIdNoAuth(purchaseOrderDTO.IdSourceMarketingOrgan);
                    miniProgramViewModelDataResponse.SourceMarketingOrganCode = marketingOrganDTO?.Code;
                    miniProgramViewModelDataResponse.SourceMarketingOrgan = marketingOrganDTO?.Name;
                }
            }
            return miniProgramViewModelDataResponse;
        }
        /// <summary>
        /// 是否已被下游单据关联执行
        /// </summary>
        /// <param name="idPurchaseOrder"></param>
        /// <returns></returns>
        private bool HasDownPurchaseOrder(object idPurchaseOrder)
        {
            // Counts rows in three relation tables that point to this order as a source of type 27
            // and returns true when the total is above zero. The UNION merges equal counts, so 2,
            // 2 and 0 become {2, 0} and sum to 2. That still gives the same true or false answer
            // as adding all three.
            bool result = false;
            string sql = $@"
select sum(isnull(cnt, 0)) sumCnt
from (
	select count(1) cnt from PU_PurchaseArrival_SourceRelation where idsourcevouchertype=27 and sourceVoucherId=@idPurchaseOrder
	union
	select count(1) cnt from ST_RDRecordSourceRelation where idsourcevouchertype=27 and sourceVoucherId=@idPurchaseOrder
	union
	select count(1) cnt from QM_QualityArrival_SourceRelation where idsourcevouchertype=27 and sourceVoucherId=@idPurchaseOrder
) tmp
            ";
            DBSession dBSession = DBSessionFactory.getDBSession();
            // One SQL parameter carries the order ID and is used by all three subqueries.
            dBSession.addParamenter(new SqlParameter("@idPurchaseOrder", idPurchaseOrder));
            var purchaseOrder = dBSession.findDataTable(sql);
            if (purchaseOrder != null && purchaseOrder.Rows != null && purchaseOrder.Rows.Count > 0)
            {
                // sumCnt is read with Tools.GetDataRowInt. A missing row leaves the result false.
                if (Tools.GetDataRowInt(purchaseOrder.Rows[0], "sumCnt") > 0)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// 返回后端发货状态常量
        /// </summary>
        /// <param name="purchaseOrderDTO"></param>
        /// <param name="miniProgramViewModelDataResponse"></param>
        private void SetReturnShipStatus(PurchaseOrderDTO purchaseOrderDTO, MiniProgramViewModelDataResponse miniProgramViewModelDataResponse)
        {
            // DynamicPropertyKeys and DynamicPropertyValues are parallel lists, so the key is
            // added just before its value to keep their indexes matched.
            if (miniProgramViewModelDataResponse != null)
            {
                if (miniProgramViewModelDataResponse.DynamicPropertyKeys == null)
                {
                    miniProgramViewModelDataResponse.DynamicPropertyKeys = new ArrayList();
                }
                if (miniProgramViewModelDataResponse.DynamicPropertyValues == null)
                {
                    miniProgramViewModelDataResponse.DynamicPropertyValues = new ArrayList();
                }
                // Nothing is added when the order has no ship status ID.
                if (!SCMSystem.IsNullOrEmpty(purchaseOrderDTO?.ShipStatus?.Id))
                {
                    miniProgramViewModelDataResponse.DynamicPropertyKeys.Add("ShipStatus");
                    Ufida.T.EAP.Domains.EnumItem poplEnumItem = SCMEnum.GetEnumValue(purchaseOrderDTO?.ShipStatus?.Id);
                    // The platform enum item is copied into the model's EnumItem, and position
                    // falls back to 0 when no item is found.
                    Model.EnumItem enumItemResult = new Model.EnumItem
                    {
                        id = poplEnumItem?.Id,
                        code = poplEnumItem?.Code,
                        name = poplEnumItem?.Name,
                        position = poplEnumItem != null ? poplEnumItem.Position : 0
                    };
                    miniProgramViewModelDataResponse.DynamicPropertyValues.Add(enumItemResult);
                }
            }
        }

        /// <summary>
        /// 聚合执行情况
        /// </summary>
        /// <param name="viewModelDataResponse"></param>
        /// <param name="purchaseOrderDTO"></param>
        /// <param name="keyValuePairs"></param>
        private void AddExecuteResponse(MiniProgramViewModelDataResponse viewModelDataResponse, PurchaseOrderDTO purchaseOrderDTO, Dictionary<string, Dictionary<String, Object>> keyValuePairs)
        {
            // 执行情况
            ExecuteResponse purchaseOrderExecuteResponse = new ExecuteResponse();
            // purchaseOrderDTO and its VoucherState must not be null here, because their members
            // are read without null checks.
            purchaseOrderExecuteResponse.VoucherCode = purchaseOrderDTO.Code;
            purchaseOrderExecuteResponse.VoucherDate = SCMFormat.FormatDate(purchaseOrderDTO.VoucherDate);

            // 执行情况-执行情况信息
            purchaseOrderExecuteResponse.ExecuteStateResponses = new List<ExecuteStateResponse>();

            PurchaseOrderExecuteInfo currentExecuteState = new PurchaseOrderExecuteInfo();
            // 执行情况-执行情况-审核信息
            AuditInfo auditInfo = new AuditInfo();
            auditInfo.AuditHeaderInfos = new List<AuditHeaderInfo>();
            auditInfo.AuditDetailInfos = new List<AuditDetailInfo>();
            // The audit status is derived from the voucher state ID by the base class.
            AuditHeaderInfo auditHeaderInfo = new AuditHeaderInfo { AuditStatus = ViewModelDataBP.ConvertVoucherAuditState(purchaseOrderDTO.VoucherState.Id) };
            AuditDetailInfo auditDetailInfo = new AuditDetailInfo();
            // The audit date is filled only when AuditedDate is not DateTime.MinValue.
            if (purchaseOrderDTO.AuditedDate != DateTime.MinValue)
            {
                auditDetailInfo.AuditDate = SCMFormat.FormatDate(purchaseOrderDTO.AuditedDate);
            }
            auditInfo.AuditHeaderInfos.Add(auditHeaderInfo);
            auditInfo.AuditDetailInfos.Add(auditDetailInfo);
            currentExecuteState.AuditInfo = auditInfo;


            // 执行情况-执行情况-发货信息
            ShipStatusInfo shipStatusInfo = new ShipStatusInfo();
            shipStatusInfo.ShipStatusHeaderInfos = new List<ShipStatusHeaderInfo>();
            // A missing ship status passes null on to ConvertVoucherShipStatus.
            ShipStatusHeaderInfo shipStatusHeaderInfo = new ShipStatusHeaderInfo { ShipStatus = ViewModelDataBP.ConvertVoucherShipStatus(purchaseOrderDTO.ShipStatus?.Id) };
            shipStatusInfo.ShipStatusHeaderInfos.Add(shipStatusHeaderInfo);
            string headerShipStatus = shipStatusHeaderInfo.ShipStatus;
            currentExecuteState.ShipStatusInfo = shipStatusInfo;

            // Receipt and arrival details are attached only when GetExecuteStates returned a row
            // for this order. Otherwise VoucherStateName keeps its plain value.
            if (purchaseOrderDTO.ID != null && keyValuePairs.ContainsKey(purchaseOrderDTO.ID.ToString()))
            {
                var paramsDic = keyValuePairs[purchaseOrderDTO.ID.ToString()];
                if (paramsDic != null)
                {
                    // The combined state text is built from the state name, the ship status and
                    // then the texts returned by ConvertByDic. The receipt text is added only when
                    // HasPUProcessMerge is false, the quality-arrival text only when the "SM","QM"
                    // option is on, and the purchase-arrival text always. The parts are joined
                    // with spaces, so parts A, B, C and D give "A B C D".
                    List<string> voucherStates = new List<string>();
                    voucherStates.Add(viewModelDataResponse.VoucherStateName);
                    voucherStates.Add(headerShipStatus);
                    if (!SCMOption.HasPUProcessMerge())
                    {
                        // 执行情况-执行情况-入库信息
                        ReceiveInfo receiveInfo = new ReceiveInfo();
                        var dealedReceiveInfoContent = receiveInfo.ConvertByDic(paramsDic);
                        currentExecuteState.ReceiveInfo = receiveInfo;
                        voucherStates.Add(dealedReceiveInfoContent);
                    }
                    if(Ufida.T.SCM.Base.SCMOption.GetBoolAccValue("SM", "QM"))
                    {
                        // 执行情况-执行情况-到货信息
                        QualityArrivalInfo qualityArrivalInfo = new QualityArrivalInfo();
                        var dealedQualityArrivalInfoContent = qualityArrivalInfo.ConvertByDic(paramsDic);
                        currentExecuteState.QualityArrivalInfo = qualityArrivalInfo;
                        voucherStates.Add(dealedQualityArrivalInfoContent);
                    }
                    // 执行情况-执行情况-进货信息
                    ArrivalInfo arrivalInfo = new ArrivalInfo();
                    var dealedArrivalInfoContent = arrivalInfo.ConvertByDic(paramsDic);
                    currentExecuteState.ArrivalInfo = arrivalInfo;
                    voucherStates.Add(dealedArrivalInfoContent);

                    viewModelDataResponse.VoucherStateName = string.Join(" ", voucherStates).Trim();
                }
            }

            // Each response carries exactly one execution state entry.
            purchaseOrderExecuteResponse.ExecuteStateResponses.Add(currentExecuteState);

            viewModelDataResponse.ExecuteResponse = purchaseOrderExecuteResponse;
        }

        /// <summary>
        /// 转换明细
        /// </summary>
        /// <param name="detailDTO">明细DTO</param>
        /// <param name="totalAmount">合计金额</param>
        /// <param name="totalTaxAmount">合计税额</param>
        /// <returns>返回明细对象</returns>
        private MiniProgramViewModelDetailResponse ConvertDetail(PurchaseOrderDetailDTO detailDTO, ref decimal totalAmount, ref decimal totalTaxAmount)
        {
            // A null detail yields an empty detail response, and the running totals are left
            // unchanged.
            MiniProgramViewModelDetailResponse miniProgramViewModelDetailResponse = new MiniProgramViewModelDetailResponse();
            if (detailDTO != null)
            {
                miniProgramViewModelDetailResponse.Id = detailDTO.ID;
                // The casts reach members that PurchaseOrderDetailDTO inherits from its base DTO
                // types.
                miniProgramViewModelDetailResponse.InventoryBarCode = ((SCMVoucherDetailBaseDTO)detailDTO).InventoryBarCode;
                if (((SCMVoucherDetailBaseDTO)detailDTO).Inventory != null)
                {
                    // The display name puts the code in 【】 brackets before the name.
                    miniProgramViewModelDetailResponse.InventoryCodeName = "【" + ((SCMVoucherDetailBaseDTO)detailDTO).Inventory.Code + "】" + ((SCMVoucherDetailBaseDTO)detailDTO).Inventory.Name;
                    miniProgramViewModelDetailResponse.InventoryCode = ((SCMVoucherDetailBaseDTO)detailDTO).Inventory.Code;
                    miniProgramViewModelDetailResponse.InventoryName = ((SCMVoucherDetailBaseDTO)detailDTO).Inventory.Name;
                    miniProgramViewModelDetailResponse.InventorySpecification = ((SCMVoucherDetailBaseDTO)detailDTO).Inventory.Specification;
                    miniProgramViewModelDetailResponse.InventoryImageFile = ((SCMVoucherDetailBaseDTO)detailDTO).Inventory.ImageFile;
                    miniProgramViewModelDetailResponse.InventoryDefaultImageUrl = GetInventoryDefaultImageUrl(((SCMVoucherDetailBaseDTO)detailDTO).Inventory.ImageFile);
                }
                // The quantity is formatted and the unit name is appended directly, so Unit must
                // not be null. A quantity of 5 with unit "pcs" gives "5pcs".
                miniProgramViewModelDetailResponse.Quantity = SCMFormat.FormatQuantityIsControlQuantityValidDecimal(((SCMVoucherDetailBaseDTO)detailDTO).Quantity.HasValue ? ((SCMVoucherDetailBaseDTO)detailDTO).Quantity : decimal.Zero).ToString() + ((SCMVoucherDetailBaseDTO)detailDTO).Unit.Name;
                miniProgramViewModelDetailResponse.CountQuantity = SCMFormat.FormatQuantityIsControlQuantityValidDecimal(detailDTO.CountQuantity.HasValue ? detailDTO.CountQuantity : decimal.Zero).ToString() + ((SCMVoucherDetailBaseDTO)detailDTO).Unit.Name;
                // Free items 0 to 9 come from dynamic fields; a null value stays null, and any
                // other value becomes its string form.
                miniProgramViewModelDetailResponse.Freeitem0 = ((DTO)detailDTO).GetDynamicFieldValue("freeitem0") == null ? null : ((DTO)detailDTO).GetDynamicFieldValue("freeitem0").ToString();
                miniProgramViewModelDetailResponse.Freeitem1 = ((DTO)detailDTO).GetDynamicFieldValue("freeitem1") == null ? null : ((DTO)detailDTO).GetDynamicFieldValue("freeitem1").ToString();
                miniProgramViewModelDetailResponse.Freeitem2 = ((DTO)detailDTO).GetDynamicFieldValue("freeitem2") == null ? null : ((DTO)detailDTO).GetDynamicFieldValue("freeitem2").ToString();
                miniProgramViewModelDetailResponse.Freeitem3 = ((DTO)detailDTO).GetDynamicFieldValue("freeitem3") == null ? null : ((DTO)detailDTO).GetDynamicFieldValue("freeitem3").ToString();
                miniProgramViewModelDetailResponse.Freeitem4 = ((DTO)detailDTO).GetDynamicFieldValue("freeitem4") == null ? null : ((DTO)detailDTO).GetDynamicFieldValue("freeitem4").ToString();
                miniProgramViewModelDetailResponse.Freeitem5 = ((DTO)detailDTO).GetDynamicFieldValue("freeitem5") == null ? null : ((DTO)detailDTO).GetDynamicFieldValue("freeitem5").ToString();
                miniProgramViewModelDetailResponse.Freeitem6 = ((DTO)detailDTO).GetDynamicFieldValue("freeitem6") == null ? null : ((DTO)detailDTO).GetDynamicFieldValue("freeitem6").ToString();
                miniProgramViewModelDetailResponse.Freeitem7 = ((DTO)detailDTO).GetDynamicFieldValue("freeitem7") == null ? null : ((DTO)detailDTO).GetDynamicFieldValue("freeitem7").ToString();
                miniProgramViewModelDetailResponse.Freeitem8 = ((DTO)detailDTO).GetDynamicFieldValue("freeitem8") == null ? null : ((DTO)detailDTO).GetDynamicFieldValue("freeitem8").ToString();
                miniProgramViewModelDetailResponse.Freeitem9 = ((DTO)detailDTO).GetDynamicFieldValue("freeitem9") == null ? null : ((DTO)detailDTO).GetDynamicFieldValue("freeitem9").ToString();
                miniProgramViewModelDetailResponse.Price = SCMFormat.FormatPriceIsControlPriceValidDecimal(((PuDetailDTO)detailDTO).OrigDiscountPrice);
                miniProgramViewModelDetailResponse.TaxPrice = SCMFormat.FormatPriceIsControlPriceValidDecimal(((PuDetailDTO)detailDTO).OrigTaxPrice);
                // A null amount or tax amount is formatted as zero.
                miniProgramViewModelDetailResponse.Amount = SCMFormat.FormatAmount(((PuDetailBaseDTO)detailDTO).OrigDiscountAmount.HasValue ? ((PuDetailBaseDTO)detailDTO).OrigDiscountAmount : decimal.Zero).ToString();
                miniProgramViewModelDetailResponse.TaxAmount = SCMFormat.FormatAmount(((PuDetailBaseDTO)detailDTO).OrigTaxAmount.HasValue ? ((PuDetailBaseDTO)detailDTO).OrigTaxAmount : decimal.Zero).ToString();
                // The totals add the formatted strings parsed back to decimals, so they sum the
                // per-line values as FormatAmount produced them, not the raw amounts.
                totalAmount += decimal.Parse(miniProgramViewModelDetailResponse.Amount);
                totalTaxAmount += decimal.Parse(miniProgramViewModelDetailResponse.TaxAmount);

                miniProgramViewModelDetailResponse.DetailMemo = detailDTO.DetailMemo;
                //明细未提交数量
                miniProgramViewModelDetailResponse.NoDeliveryQuantity = ((detailDTO?.Quantity ?? 0) - (detailDTO?.CountQuantity ?? 0)).FormatQuantityIsControlQuantityValidDecimal().ToStr();

                ConvertDynamicDetail(detailDTO, miniProgramViewModelDetailResponse);
                // The per-order Convert reads these two dynamic fields back to set the header's
                // voucherExecuted and hasUpperSource flags.
                SetDynamicFieldValue(miniProgramViewModelDetailResponse, "detailHasExecuted", ((detailDTO?.CountQuantity ?? 0) != 0));
                SetDynamicFieldValue(miniProgramViewModelDetailResponse, "hasUpperSource", ((detailDTO?.IdsourceVoucherType != null)));
            }
            return miniProgramViewModelDetailResponse;
        }
        #endregion
    }
}
