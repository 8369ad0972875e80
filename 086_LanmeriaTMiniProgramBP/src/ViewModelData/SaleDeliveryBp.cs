/*
 * Builds mini-program view data for sales delivery notes and handles sign-for confirmation and
 * customer-memo updates. FindData turns the request and base-class filters into a WHERE clause and
 * asks the sale delivery service for matching DTOs. Convert pages those DTOs in memory, runs one
 * batch query through GetExecuteStates to get dispatch, settlement and invoice states for the
 * page's ids, and maps each note and its details into response objects. GetData chains the two and
 * appends the results to the caller's list. The remaining public methods look a note up by voucher
 * code to read or write its customer memo, to test whether it may be updated or shows sign
 * confirmation, and to mark it received, either directly or after a courier trace reports a
 * signed-for entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanmeria.T.MiniProgram.Model;
using Ufida.T.SA.DTO;
using Ufida.T.SA.Interface;
using Ufida.T.SCM.Base;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.Aop;
using Ufida.T.SCM.DTO;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Dal;
using System.Data.SqlClient;
using System.Data;
using Ufida.T.AA.DTO;
using Ufida.T.PU.DTO;
using Ufida.T.PU.Interface;
using Ufida.T.AA.Interface;
using Ufida.T.SM.DTO;
using Ufida.T.SM.Interface;
using Lanmeria.T.MiniProgram.Model.Response;
using Lanmeria.T.MiniProgram.Model.Response.ExecuteState;
using Lanmeria.T.MiniProgram.Model.Response.VoucherExecuteState;
using Lanmeria.T.WCB.Interface;
using System.Data.SqlTypes;

using Ufida.T.EAP.Voucher.Interface;
using Ufida.T.LM.DTO;
using Ufida.T.LM.Interface;
using Ufida.T.EAP.FileHandle.Interface;

namespace Lanmeria.T.MiniProgram.BP.ViewModelData
{
    /// <summary>
    /// View-data builder for sales delivery notes. It relies on base-class state such as IdPartners
    /// and the begin and end date strings, and on base helpers for dynamic fields, memo trimming
    /// and image URLs.
    /// </summary>
    public class SaleDeliveryBp : ViewModelDataBP
    {
        /// <summary>
        /// Shared logger for this builder. GetData and FindData write Warn entries at their start
        /// and end and for each request filter value, so those entries trace the normal flow and
        /// are not only emitted on problems.
        /// </summary>
        readonly ILog logMgr = LogManager.GetLogger("miniProgramForLogistics.log", "SaleDeliveryBp");

        public SaleDeliveryBp()
        {

        }

        /// <summary>
        /// Passes the voucher type code to the base builder unchanged.
        /// </summary>
        public SaleDeliveryBp(string voucherTypeCode)
            : base(voucherTypeCode)
        {

        }

        /// <summary>
        /// Entry point for list requests. It calls FindData first and Convert second, then appends
        /// the converted rows to responseInfos, so any rows the caller already placed in that list
        /// stay in front of the new ones.
        /// </summary>
        public void GetData(MiniProgramViewModelDataRequest requestInfo, List<MiniProgramViewModelDataResponse> responseInfos)
        {

            // Any failure in querying or mapping is logged here before the exception is rethrown
            // to the caller.
            try
            {
                logMgr.Warn("GetData-BEGIN");
                if (responseInfos == null)
                {
                    responseInfos = new List<MiniProgramViewModelDataResponse>();
                }
                var list = FindData(requestInfo);

                // Convert is skipped when the query returns nothing, so an empty result adds no
                // rows to the list.
                if (list != null && list.Count > 0)
                {
                    responseInfos.AddRange(Convert(requestInfo, list));
                }
                logMgr.Warn("GetData-END");
            }
            catch (Exception ex)
            {
                this.logMgr.Error(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Pages the found DTOs in memory, fetches execute states for the page in a single query,
        /// and maps each DTO to a response. Entries in the list that are not SaleDeliveryDTO are
        /// dropped by OfType. The method returns an empty list when the page holds no notes.
        /// </summary>
        public override List<MiniProgramViewModelDataResponse> Convert(MiniProgramViewModelDataRequest requestInfo, IList list)
        {
            List<SaleDeliveryDTO> saleDeliveryDTOs = new List<SaleDeliveryDTO>();
            // Without PageInfo, every DTO in the list is converted.
            if (requestInfo.PageInfo != null)
            {
                int pageIndex = requestInfo.PageInfo.PageIndex;
                int pageSize = requestInfo.PageInfo.PageSize;

                IEnumerable<SaleDeliveryDTO> pageData = new List<SaleDeliveryDTO>();
                // PageIndex is zero-based. For example, with PageIndex 2 and PageSize 10, the
                // first 20 notes are skipped and Take later keeps notes 21 to 30.
                pageData = list.OfType<SaleDeliveryDTO>().Skip(pageIndex * pageSize);
                if (pageData == null || pageData.Count() <= 0)
                {
                    // A page that starts past the end of the list leaves saleDeliveryDTOs null,
                    // and the null check below then returns an empty response list.
                    saleDeliveryDTOs = null;
                }
                else
                {
                    saleDeliveryDTOs = pageData.Take(pageSize).ToList();
                }
            }
            else
            {
                saleDeliveryDTOs = list.OfType<SaleDeliveryDTO>().ToList();
            }
            var multipleResponses = new List<MiniProgramViewModelDataResponse>();
            if (saleDeliveryDTOs != null && saleDeliveryDTOs.Count > 0)
            {
                // Ids are collected once per page so that GetExecuteStates runs one SQL query for
                // all notes on the page instead of one query per note.
                var ids = saleDeliveryDTOs.Select(item => item.ID.ToString()).Distinct().ToList();
                var keyValuePairs = GetExecuteStates(ids);
                foreach (var saleDelivery in saleDeliveryDTOs)
                {
                    multipleResponses.Add(Convert(saleDelivery, keyValuePairs));
                }
            }
            return multipleResponses;
        }


        /// <summary>
        /// Builds a SQL WHERE fragment from the base-class filters and the request, then returns
        /// the sale delivery service's FindList result for it. Each request filter is added only
        /// when its value is present and parses, so bad input is ignored rather than rejected.
        /// </summary>
        public override IList FindData(MiniProgramViewModelDataRequest requestInfo)
        {
            logMgr.Warn("FindData-BEGIN");
            ISaleDeliveryService saleDeliveryService = ServiceFactory.getService<ISaleDeliveryService>();
            StringBuilder sqlWhere = new StringBuilder();

            if (IdPartners.Count == 0)
            {
                // The clause starts with 1 = 1 so that every later filter can begin with AND,
                // whichever filters end up being added.
                sqlWhere.AppendLine(" 1 = 1 ");
            }
            else
            {
                // When IdPartners has entries, the results are limited to notes whose customer id
                // is in that set. The ids are joined with commas straight into the IN list.
                sqlWhere.AppendLine(" 1 = 1 AND SaleDeliveryDTO.idcustomer IN (" + string.Join(",", IdPartners) + ") ");
            }

            if (!SCMSystem.IsNullOrEmpty(this.beginDateString))
            {
                // The base-class date strings are inserted as given, with no quoting added here.
                // They are applied in addition to any DateInfo dates from the request.
                sqlWhere.AppendLine(" AND SaleDeliveryDTO.voucherdate >= " + this.beginDateString + " ");
            }
            if (!SCMSystem.IsNullOrEmpty(this.endDateString))
            {
                sqlWhere.AppendLine(" AND SaleDeliveryDTO.voucherdate <= " + this.endDateString + " ");
            }
            var dateInfo = requestInfo.DateInfo;
            if (dateInfo != null)
            {
                DateTime dtDate;

                if (dateInfo.BeginDate != null)
                {
                    // A BeginDate that does not parse as a date is skipped without any error, and
                    // no filter is added for it.
                    if (DateTime.TryParse(dateInfo.BeginDate, out dtDate))
                    {
                        logMgr.Warn("FindData-RequestInfo-DateInfo-BeginDate:" + dateInfo.BeginDate);
                        // The parsed date is written back through DateTime's default formatting
                        // for the current culture and placed inside quotes.
                        sqlWhere.AppendLine($" AND SaleDeliveryDTO.voucherdate >= '{dtDate}' ");
                    }
                }

                if (dateInfo.EndDate != null)
                {
                    if (DateTime.TryParse(dateInfo.EndDate, out dtDate))
                    {
                        logMgr.Warn("FindData-RequestInfo-DateInfo-EndDate:" + dateInfo.EndDate);
                        sqlWhere.AppendLine($" AND SaleDeliveryDTO.voucherdate <= '{dtDate}' ");
                    }
                }
            }


            int voucherStateId;
            logMgr.Warn("FindData-RequestInfo-VoucherState:" + requestInfo.VoucherState);
            // The voucher state filter is applied only when the text parses as an integer.
            // Non-numeric values are ignored.
            if (!string.IsNullOrEmpty(requestInfo.VoucherState) && int.TryParse(requestInfo.VoucherState, out voucherStateId))
            {
                sqlWhere.AppendLine($" AND SaleDeliveryDTO.voucherState='{voucherStateId}' ");
            }
            // .销售出库状态转换
            //只需要转出出库状态即可
            int shipStatus;
            logMgr.Warn("FindData-RequestInfo-ShipStatus:" + requestInfo.ShipStatus);
            if (!string.IsNullOrEmpty(requestInfo.ShipStatus) && int.TryParse(requestInfo.ShipStatus, out shipStatus))
            {

                // Both branches add the same isSaleOut filter with the parsed value.
                if (requestInfo.ShipStatus == "305")
                {
                    sqlWhere.AppendLine($" AND SaleDeliveryDTO.isSaleOut='{shipStatus}' ");
                }
                else
                {
                    sqlWhere.AppendLine($" AND SaleDeliveryDTO.isSaleOut='{shipStatus}' ");
                }
            }

            // When SearchDetail is set, an exact code match is always added, even if VoucherCode
            // is empty.
            if (requestInfo.SearchDetail || !string.IsNullOrEmpty(requestInfo.VoucherCode))
            {
                sqlWhere.AppendLine(" AND SaleDeliveryDTO.code = '" + Tools.SqlReplace(requestInfo.VoucherCode) + "' ");
            }
            int idBusinessType;

            logMgr.Warn("FindData-RequestInfo-IdBusinessType:" + requestInfo.IdBusinessType);
            // The business type filter is added only when IdBusinessType parses as an integer.
            if (!string.IsNullOrEmpty(requestInfo.IdBusinessType) && int.TryParse(requestInfo.IdBusinessType, out idBusinessType))
            {
                sqlWhere.AppendLine($" AND SaleDeliveryDTO.idbusinesstype='{idBusinessType}' ");
            }
            var list = saleDeliveryService.FindList(sqlWhere.ToString());

            logMgr.Warn("FindData-END");
            return list;
        }

        /// <summary>
        /// Returns, for each delivery id, a dictionary of quantity, settlement and invoice values
        /// keyed by column name. The outer key is the ID column as text. All ids are handled in one
        /// SQL statement that left-joins three state subqueries from the workbench service and one
        /// local invoice subquery.
        /// </summary>
        private Dictionary<string, Dictionary<string, object>> GetExecuteStates(List<string> saleDeliveryIds)
        {
            Dictionary<string, Dictionary<string, object>> dic = new Dictionary<string, Dictionary<string, object>>();

            ISaleDeliveryWorkbenchService saleDeliveryService = ServiceFactory.getService<ISaleDeliveryWorkbenchService>();
            // The three SQL texts are built by the workbench service for these ids. Each one is
            // joined on its ID column below.
            string dispatchSql = saleDeliveryService.GetSaleDispatchStateSql(saleDeliveryIds);
            string saleInvoiceSql = saleDeliveryService.GetSaleInvoiceStateSql(saleDeliveryIds);
            string settleSql = saleDeliveryService.GetSettleStateSql(saleDeliveryIds);

            // For each delivery that has invoice source links, this subquery gathers distinct
            // "code,,number" pairs, joins them with ";;" through FOR XML PATH, and uses STUFF to
            // remove the leading two characters. For example, two invoices give "A,,1;;B,,2".
            string invoiceOtherSql = $@"
SELECT DISTINCT deliveryHeader.ID
	, invoiceCodeAndNo = STUFF (
		(
			SELECT DISTINCT ';;' + invoiceVoucherInfo.invoiceCodeAndNo
			FROM (
				SELECT saleInvoiceSourceRelation.sourceVoucherId AS sourceVoucherId
					, (ISNULL(saleInvoiceHeader.code, '') + ',,' + ISNULL(saleInvoiceHeader.saleInvoiceNo, '')) AS invoiceCodeAndNo
				FROM SA_SaleInvoiceSourceRelation saleInvoiceSourceRelation
					INNER JOIN SA_SaleInvoice saleInvoiceHeader
						ON saleInvoiceHeader.id = saleInvoiceSourceRelation.voucherId
			) invoiceVoucherInfo
			WHERE invoiceVoucherInfo.sourceVoucherId = deliveryHeader.ID
			FOR XML PATH ('')
		), 1, 2, ''
    )
FROM SA_SaleDelivery deliveryHeader
	INNER JOIN SA_SaleInvoiceSourceRelation invoiceSourceRelation
		ON deliveryHeader.ID = invoiceSourceRelation.sourceVoucherId
			AND invoiceSourceRelation.idsourcevouchertype IN (6, 104)
WHERE deliveryHeader.ID IN ({String.Join(",", saleDeliveryIds).Replace(",,", ",")})
            ";

            // Main query. Dispatch and invoice states are always joined. State codes 0, 1 and 2,
            // and NULL when there is no matching row, are mapped to display labels, and any other
            // code becomes an empty string. Settlement columns and the settlement join are
            // included only when IsAccountBySaleDelivery is true.
            string execSql = $@"
SELECT SaleDeliveryDTO.ID
    , SaleDeliveryDTO.Code
    --订货数量
    , dispatchExecSql.totalQuantityForSaleDispatch
    --出库数量
    , dispatchExecSql.totalSaleOutQuantity
    --待出库数量
    , dispatchExecSql.totalNoSaleOutQuantity
    --出库状态值（0：未出库；1：部分出库；2：已出库；3：不显示）
    , (CASE WHEN dispatchExecSql.SaleDeliveryDispatchState IS NULL THEN '未出库'
        WHEN dispatchExecSql.SaleDeliveryDispatchState = 0 THEN '未出库'
        WHEN dispatchExecSql.SaleDeliveryDispatchState = 1 THEN '部分出库'
        WHEN dispatchExecSql.SaleDeliveryDispatchState = 2 THEN '已出库'
        ELSE ''
    END) AS DispatchState
    --结款情况
    { (SCMOption.IsAccountBySaleDelivery()
            ? @"
	        --总计销货金额
            , settleExecSql.sumOrigTaxAmount AS sumOrigTaxAmountForSettleInfo
	        --已收款核销金额
            , settleExecSql.sumOrigSettleAmount AS sumOrigSettleAmountForSettleInfo
	        --待收款核销金额
            , settleExecSql.sumNoOrigSettleAmount AS sumNoOrigSettleAmountForSettleInfo
            --结款状态
            , (CASE WHEN settleExecSql.SaleDeliverySettleState IS NULL THEN '未结款'
                WHEN settleExecSql.SaleDeliverySettleState = 0 THEN '未结款'
                WHEN settleExecSql.SaleDeliverySettleState = 1 THEN '部分结款'
                WHEN settleExecSql.SaleDeliverySettleState = 2 THEN '已结清'
                ELSE ''
            END) AS SettleState"
            : string.Empty)
    }
    --开票状态值（0：未开票；1：部分开票；2：已开票；3：不显示）
    , (CASE WHEN invoiceExecSql.SaleDeliveryInvoiceState IS NULL THEN '未开票'
        WHEN invoiceExecSql.SaleDeliveryInvoiceState = 0 THEN '未开票'
        WHEN invoiceExecSql.SaleDeliveryInvoiceState = 1 THEN '部分开票'
        WHEN invoiceExecSql.SaleDeliveryInvoiceState = 2 THEN '已开票'
        ELSE ''
    END) AS SaleInvoiceState
    --发票单号,,发票号
    , invoiceOtherSql.invoiceCodeAndNo
FROM SA_SaleDelivery SaleDeliveryDTO
    LEFT JOIN ({dispatchSql}) dispatchExecSql ON dispatchExecSql.ID = SaleDeliveryDTO.ID
    {(SCMOption.IsAccountBySaleDelivery()
            ? $"LEFT JOIN ({settleSql}) settleExecSql ON settleExecSql.ID = SaleDeliveryDTO.ID"
            : string.Empty)}
    LEFT JOIN ({saleInvoiceSql}) invoiceExecSql ON invoiceExecSql.ID = SaleDeliveryDTO.ID
    LEFT JOIN ({invoiceOtherSql}) invoiceOtherSql ON invoiceOtherSql.ID = SaleDeliveryDTO.ID
WHERE SaleDeliveryDTO.ID IN ({String.Join(",", saleDeliveryIds).Replace(",,", ",")})
            ";
            // If the query returns no rows, the method returns an empty dictionary, and
            // AddExecuteResponse then leaves the state names unchanged.
            var dataTable = DBSessionFactory.getDBSession().findDataTable(execSql);
            if (dataTable != null && dataTable.Rows != null && dataTable.Rows.Count > 0)
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    var value = new Dictionary<string, object>();
                    // Each key is added only when its column is present. A note's dictionary
                    // therefore holds only the keys that this query shape produced.
                    if (dataTable.Columns.Contains("totalQuantityForSaleDispatch"))
                    {
                        value.Add("totalQuantityForSaleDispatch", row["totalQuantityForSaleDispatch"]);
                    }
                    if (dataTable.Columns.Contains("totalSaleOutQuantity"))
                    {
                        value.Add("totalSaleOutQuantity", row["totalSaleOutQuantity"]);
                    }
                    if (dataTable.Columns.Contains("totalNoSaleOutQuantity"))
                    {
                        value.Add("totalNoSaleOutQuantity", row["totalNoSaleOutQuantity"]);
                    }
                    // DispatchState is left out when HasSAProcessMerge is true, even though the
                    // query selects it.
                    if (dataTable.Columns.Contains("DispatchState") && !SCMOption.HasSAProcessMerge())
                    {
                        value.Add("DispatchState", row["DispatchState"].ToString());
                    }
                    // This check matches the one used to build the SQL, so the settlement keys
                    // appear exactly when the settlement columns were selected.
                    if (SCMOption.IsAccountBySaleDelivery())
                    {
                        if (dataTable.Columns.Contains("sumOrigTaxAmountForSettleInfo"))
                        {
                            value.Add("sumOrigTaxAmountForSettleInfo", row["sumOrigTaxAmountForSettleInfo"].ToString());
                        }
                        if (dataTable.Columns.Contains("sumOrigSettleAmountForSettleInfo"))
                        {
                            value.Add("sumOrigSettleAmountForSettleInfo", row["sumOrigSettleAmountForSettleInfo"].ToString());
                        }
                        if (dataTable.Columns.Contains("sumNoOrigSettleAmountForSettleInfo"))
                        {
                            value.Add("sumNoOrigSettleAmountForSettleInfo", row["sumNoOrigSettleAmountForSettleInfo"].ToString());
                        }
                        if (dataTable.Columns.Contains("SettleState"))
                        {
                            value.Add("SettleState", row["SettleState"].ToString());
                        }
                    }
                    if (dataTable.Columns.Contains("invoiceCodeAndNo"))
                    {
                        value.Add("invoiceCodeAndNo", row["invoiceCodeAndNo"].ToString());
                    }
                    if (dataTable.Columns.Contains("SaleInvoiceState"))
                    {
                        value.Add("SaleInvoiceState", row["SaleInvoiceState"].ToString());
                    }
                    // Add throws if the same ID comes back in more than one row.
                    dic.Add(row["ID"].ToString(), value);
                }
            }
            return dic;
        }

        /// <summary>
        /// Writes commentText into the customer memo of every SA_SaleDelivery row with this code,
        /// using SQL parameters. Nothing is written when voucherCode is null or empty.
        /// </summary>
        public void UpdateBackCustomerMemo(string voucherCode, string commentText)
        {
            if (!string.IsNullOrEmpty(voucherCode))
            {
                DBSession dBSession = DBSessionFactory.getDBSession();
                var updateSql = $@" update SA_SaleDelivery set customermemo = @customermemo where code = @voucherCode ";
                dBSession.addParamenter(new SqlParameter("@customermemo", commentText));
                dBSession.addParamenter(new SqlParameter("@voucherCode", voucherCode));
                dBSession.executeNonQuery(updateSql);
            }
        }

        /// <summary>
        /// Returns true only when the first note found by this code has a distribution mode other
        /// than self distribution. A note with no distribution mode also gives true, because the ?.
        /// comparison is then false.
        /// </summary>
        public bool IsConfirmSignShow(string voucherCode)
        {
            bool isUpdate = false;
            if (!string.IsNullOrEmpty(voucherCode))
            {
                ISaleDeliveryService saleDeliveryService = ServiceFactory.getService() as ISaleDeliveryService;
                IList findDtos = saleDeliveryService.FindList("code='" + Tools.SqlReplace(voucherCode) + "'");
                if (findDtos.Count > 0)
                {
                    // An exception while reading the DTO is swallowed, and the method returns
                    // false.
                    try
                    {
                        if (((SaleDeliveryDTO)findDtos[0]).DistributionMode?.Id == SCMEnum.DistributionMode.SelfDistribution.Id)
                        {
                            isUpdate = false;
                        }
                        else
                        {
                            isUpdate = true;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            return isUpdate;
        }

        /// <summary>
        /// Confirms receipt for a note and returns a status code. The code is "01" when the note is
        /// not effective, "00" when it was marked received, "02" when the courier has not picked it
        /// up, "03" when there is trace data but no signed-for entry, and an empty string for an
        /// empty code, no match, or another distribution mode.
        /// </summary>
        public string UpdateConfirmSigning(string voucherCode, string memoValue)
        {
            string message = "";
            if (!string.IsNullOrEmpty(voucherCode))
            {
                ISaleDeliveryService saleDeliveryService = ServiceFactory.getService() as ISaleDeliveryService;
                IList findDtos = saleDeliveryService.FindList("code='" + Tools.SqlReplace(voucherCode) + "'");
                if (findDtos.Count > 0)
                {
                    try
                    {
                        var saleDelivery = findDtos[0] as SaleDeliveryDTO;
                        DBSession dBSession = DBSessionFactory.getDBSession();
                        // Effectiveness is checked before any write, so a note that is not
                        // effective is never updated and its memo is left unchanged.
                        if (saleDelivery.VoucherState.Id != VoucherState.Effective.Id)
                        {
                            return "01";
                        }
                        // For other logistics, no trace is requested. The status is set to
                        // received right away and the memo is saved.
                        if (saleDelivery.DistributionMode?.Id == SCMEnum.DistributionMode.OtherLogistics.Id)
                        {
                            var updateStatus = $@" update SA_SaleDelivery set LogisticsStatus = {SCMEnum.LogisticsStatus.Recieved.Id} where code = '{Tools.SqlReplace(voucherCode)}'";
                            dBSession.executeNonQuery(updateStatus);
                            message = "00";
                            UpdateBackCustomerMemo(voucherCode, memoValue);
                        }
                        // For third-party logistics, "02" is the default until a trace proves
                        // otherwise. The memo is saved whatever the trace shows.
                        if (saleDelivery.DistributionMode?.Id == SCMEnum.DistributionMode.ThirdLogistics.Id)
                        {
                            //物流追踪
                            message = "02";//物流暂未揽件
                            ILMTrace traceService = ServiceFactory.getService<ILMTrace>();
                            OrderStateTraceDTO result = null;
                            //查询单子
                            ILMDelivery iLMDelivery = ServiceFactory.getService<ILMDelivery>();
                            // The logistics delivery record is matched on customer, source voucher
                            // code and waybill number together. If there is no match, the result
                            // stays "02".
                            StringBuilder sqlWhere = new StringBuilder($" 1 = 1 AND DeliveryDTO.IdCustomer = {saleDelivery.Idcustomer.ToStr()}");
                            sqlWhere.AppendLine($" AND DeliveryDTO.sourceVoucherCode = N'{Tools.SqlReplace(saleDelivery.Code)}' ");
                            sqlWhere.AppendLine($" AND DeliveryDTO.TransDocNo = N'{Tools.SqlReplace(saleDelivery.TransDocNo)}' ");
                            var iLMDeliveryList = iLMDelivery.FindList("", sqlWhere.ToString());
                            if (iLMDeliveryList != null && iLMDeliveryList.Count > 0)
                            {
                                var iLMDeliverySaleOrderDTO = iLMDeliveryList[0] as DeliveryDTO;
                                var logisticsCampanyDTO = ServiceFactory.getService<ILogisticsCampanyService>().FindById(iLMDeliverySaleOrderDTO.LogisticsNetwork.IdLogisticsCampany);
                                string wayBillCompanyId = string.Empty;
                                // The courier code comes from the first of the three company enum
                                // fields that is set. If none is set, an empty code is sent to the
                                // trace service.
                                if (logisticsCampanyDTO.LogisticsCampanyEnum != null)
                                {
                                    wayBillCompanyId = logisticsCampanyDTO.LogisticsCampanyEnum.Code;
                                }
                                else if (logisticsCampanyDTO.LogisticsCampanyEnumCainiao != null)
                                {
                                    wayBillCompanyId = logisticsCampanyDTO.LogisticsCampanyEnumCainiao.Code;
                                }
                                else if (logisticsCampanyDTO.LogisticsCampanyEnumSP != null)
                                {
                                    wayBillCompanyId = logisticsCampanyDTO.LogisticsCampanyEnumSP.Code;
                                }
                                result = traceService.GetLMTraceMsgByLink(wayBillCompanyId, iLMDeliverySaleOrderDTO.TransDocNo, string.Empty, string.Empty);
                                if (result != null && result.orderStateTraces != null && result.orderStateTraces.Count > 0)
                                {
                                    message = "03";//有信息
                                    //添加物流明细
                                    List<LogisticsLineInfoResponse> logisticsLineInfos = new List<LogisticsLineInfoResponse>();
                                    foreach (var item in result.orderStateTraces)
                                    {
                                        var logisticsLineInfo = new LogisticsLineInfoResponse();
                                        logisticsLineInfo.LogisticsStateName = item.action;
                                        logisticsLineInfo.LogisticsStateTime = item.time;
                                        logisticsLineInfo.LogisticsDescription = item.context;
                                        logisticsLineInfos.Add(logisticsLineInfo);
                                    }
                                    // Traces are sorted newest first, so only the latest entry
                                    // decides whether the parcel counts as signed for.
                                    logisticsLineInfos = logisticsLineInfos.OrderByDescending(it => it.LogisticsStateTime).ToList();
                                    // When the latest action name contains the signed-for marker
                                    // text, the note's status is set to received and the result
                                    // becomes "00".
                                    if (logisticsLineInfos.Count > 0 && logisticsLineInfos[0].LogisticsStateName.IndexOf("签收") > -1)
                                    {
                                        var updateStatus = $@" update SA_SaleDelivery set LogisticsStatus = {SCMEnum.LogisticsStatus.Recieved.Id} where code = '{Tools.SqlReplace(voucherCode)}'";
                                        dBSession.executeNonQuery(updateStatus);
                                        message = "00";
                                    }
                                }
                            }
                            UpdateBackCustomerMemo(voucherCode, memoValue);
                        }
                    }
                    catch (Exception ex)
                    {
                        logMgr.Error(voucherCode + "获取物流信息UpdateConfirmSigning方法异常", ex);
                        message = "04";//方法异常
                        // The exception is logged with the voucher code and then rethrown, so the
                        // caller receives the exception instead of a status string.
                        throw;
                    }
                }
            }
            return message;
        }

        /// <summary>
        /// Returns the raw CustomerMemo cell of the first row with this code, which may be
        /// DBNull.Value. It returns null for an empty code or when no row matches.
        /// </summary>
        public object GetCustomerMemo(string voucherCode)
        {
            if (!string.IsNullOrEmpty(voucherCode))
            {
                var data = Tools.FindDataTable(@"select CustomerMemo from SA_SaleDelivery where code=@voucherCode ",
                    new SqlParameter("@voucherCode", voucherCode));
                if (Tools.HasDataInDataTable(data))
                {
                    return data.Rows[0]["CustomerMemo"];
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Returns true when ValidateUpdate accepts the first note with this code. It returns false
        /// when validation throws or when no note has the code.
        /// </summary>
        public bool IsVoucherCanUpdate(string vouchercode)
        {
            ISaleDeliveryService saleDeliveryService = ServiceFactory.getService() as ISaleDeliveryService;
            IList findDtos = saleDeliveryService.FindList("code='" + Tools.SqlReplace(vouchercode) + "'");
            if (findDtos.Count > 0)
            {
                bool isUpdate = true;
                try
                {
                    var saleDelivery = findDtos[0] as SaleDeliveryDTO;
                    saleDeliveryService.ValidateUpdate(saleDelivery);
                }
                catch (Exception ex)
                {
                    isUpdate = false;
                }
                return isUpdate;
            }
            return false;
        }

        /// <summary>
        /// Maps one delivery DTO to a response. It fills header fields, resolves names for related
        /// ids through lookup services, converts the details, and finally attaches execute states
        /// from paramDicsValue.
        /// </summary>
        private MiniProgramViewModelDataResponse Convert(SaleDeliveryDTO saleDeliveryDTO, Dictionary<string, Dictionary<string, object>> paramDicsValue)
        {
            // Turns the stored discount rate into a percentage. For example, 0.15 × 100 gives
            // "15%" after FormatAmount.
            const int radix = 100;
            MiniProgramViewModelDataResponse result = new MiniProgramViewModelDataResponse();
            if (saleDeliveryDTO != null)
            {
                result.Id = saleDeliveryDTO.ID;
                result.VoucherTypeName = "销货单";
                // A null distribution mode matches neither comparison, so it is reported as
                // OtherLogistics.
                if (saleDeliveryDTO.DistributionMode?.Id == SCMEnum.DistributionMode.SelfDistribution.Id)
                {
                    result.DistributionMode = "SelfDistribution";
                }
                else if (saleDeliveryDTO.DistributionMode?.Id == SCMEnum.DistributionMode.ThirdLogistics.Id)
                {
                    result.DistributionMode = "ThirdLogistics";
                }
                else
                {
                    result.DistributionMode = "OtherLogistics";
                }

                result.VoucherDate = saleDeliveryDTO.VoucherDate.FormatDate();
                if (saleDeliveryDTO.VoucherState != null && !string.IsNullOrEmpty(saleDeliveryDTO.VoucherState.Id))
                {
                    // The state name comes from the enum service. If the lookup returns null, both
                    // state name fields stay unset.
                    var stateName = ServiceFactory.getService<Ufida.T.EAP.Interface.IEnumService>().getEnumItem(saleDeliveryDTO.VoucherState.Id);
                    if (stateName != null)
                    {
                        result.VoucherStateName = stateName.Name;
                        result.CurrentVoucherState = stateName.Name;
                    }
                }
                result.VoucherCode = saleDeliveryDTO.Code;
                result.Amount = (saleDeliveryDTO.OrigAmount ?? 0).FormatAmount().ToString();
                result.TaxAmount = (saleDeliveryDTO.OrigTaxAmount ?? 0).FormatAmount().ToString();
                result.LogisticsCode = saleDeliveryDTO.TransDocNo;
                result.TransDocNo = saleDeliveryDTO.DeliveryCode;
                result.DiscountAmount = ((saleDeliveryDTO.DiscountRate ?? 0) * radix).FormatAmount().ToString() + "%";
                LogisticsNetworkDTO logisticsNetwork = saleDeliveryDTO.LogisticsNetwork;
                // The logistics network is loaded by id only when the DTO does not already carry
                // it.
                if (logisticsNetwork == null && saleDeliveryDTO.IdLogisticsNetwork != null)
                {
                    logisticsNetwork = ServiceFactory.getService<ILogisticsNetworkService>().FindById(saleDeliveryDTO.IdLogisticsNetwork);
                }
                if (logisticsNetwork != null)
                {
                    result.LogisticsNetworkName = logisticsNetwork.Name;
                }

                // A note without a logistics status gives null.
                result.LogisticsStatus = saleDeliveryDTO.LogisticsStatus?.Id;
                if (saleDeliveryDTO != null && saleDeliveryDTO.Idcustomer != null)
                {
                    // A missing partner leaves the partner code and name null instead of failing.
                    PartnerDTO partnerDTO = ServiceFactory.getService<IPartnerService>().FindByIdNoAuth(saleDeliveryDTO.Idcustomer);
                    result.PartnerCode = partnerDTO?.Code;
                    result.PartnerName = partnerDTO?.Name;
                }
                result.TransVehicleInfo = saleDeliveryDTO.TransVehicleInfo;
                result.TransDriverPhone = saleDeliveryDTO.TransDriverPhone;
                result.TransDriverPhone = saleDeliveryDTO.TransDriverPhone;
                result.CustomerMemo = TrimCustomerMemo(saleDeliveryDTO.CustomerMemo);
                if (saleDeliveryDTO?.IdSendPerson != null)
                {
                    IPersonService _PersonService = ServiceFactory.getService<IPersonService>();
                    result.SaleSendPersonName = _PersonService.FindByIdNoAuth(saleDeliveryDTO.IdSendPerson)?.Name;
                }
                if (saleDeliveryDTO?.IdTransVehicle != null)
                {
                    ITruckService truckService = ServiceFactory.getService<ITruckService>();
                    result.TruckName = truckService.FindByIdNoAuth(saleDeliveryDTO.IdTransVehicle)?.Name;
                }
                //动态表头
                ConvertDynamicHeader(saleDeliveryDTO, result);
                OtherResponse otherResponse = new OtherResponse();
                if (saleDeliveryDTO.SaleDeliveryDetails != null && saleDeliveryDTO.SaleDeliveryDetails.Count > 0)
                {
                    bool hasSource = false;
                    if (result.MiniProgramViewModelDetailResponses == null)
                    {
                        result.MiniProgramViewModelDetailResponses = new List<MiniProgramViewModelDetailResponse>();
                    }
                    foreach (var detail in saleDeliveryDTO.SaleDeliveryDetails)
                    {
                        // hasSource becomes true as soon as any detail line has a non-empty source
                        // detail id. Once it is true, later lines do not change it.
                        if (!hasSource && detail.SourceVoucherDetailId != null && !string.IsNullOrEmpty(detail.SourceVoucherDetailId.ToString()))
                        {
                            hasSource = true;
                        }
                        result.MiniProgramViewModelDetailResponses.Add(ConvertDetail(detail));
                    }
                    otherResponse.CurrentVoucherHasSource = hasSource;
                }
                // This copies the plain voucher state name before AddExecuteResponse replaces
                // result.VoucherStateName with the combined state text, so the two fields can
                // differ.
                otherResponse.VoucherStateName = result.VoucherStateName;
                result.OtherResponse = otherResponse;

                //执行状态
                AddExecuteResponse(result, saleDeliveryDTO, paramDicsValue);
            }
            return result;
        }

        /// <summary>
        /// Builds the execute-state block for one note, with audit status and date plus dispatch,
        /// settlement and invoice info read from its dictionary. It then rewrites the response's
        /// VoucherStateName as the voucher state followed by the settlement, dispatch and invoice
        /// state names.
        /// </summary>
        private void AddExecuteResponse(MiniProgramViewModelDataResponse viewModelDataResponse, SaleDeliveryDTO saleDeliveryDTO, Dictionary<string, Dictionary<string, object>> keyValuePairs)
        {
            ExecuteResponse executeResponse = new ExecuteResponse();
            executeResponse.VoucherCode = saleDeliveryDTO.Code;
            executeResponse.VoucherDate = saleDeliveryDTO.VoucherDate.FormatDate();
            executeResponse.ExecuteStateResponses = new List<ExecuteStateResponse>();
            SaleDeliveryExecuteInfo saleDeliveryExecuteInfo = new SaleDeliveryExecuteInfo();
            AuditInfo auditInfo = new AuditInfo();
            auditInfo.AuditHeaderInfos = new List<AuditHeaderInfo>();
            auditInfo.AuditDetailInfos = new List<AuditDetailInfo>();
            AuditHeaderInfo auditHeaderInfo = new AuditHeaderInfo()
            {
                AuditStatus = ConvertVoucherAuditState(saleDeliveryDTO.VoucherState.Id)
            };
            AuditDetailInfo auditDetailInfo = new AuditDetailInfo();
            // DateTime.MinValue is treated as never audited, so AuditDate is left unset.
            if (saleDeliveryDTO.AuditedDate != DateTime.MinValue)
            {
                auditDetailInfo.AuditDate = saleDeliveryDTO.AuditedDate.FormatDate();
            }
            auditInfo.AuditHeaderInfos.Add(auditHeaderInfo);
            auditInfo.AuditDetailInfos.Add(auditDetailInfo);
            saleDeliveryExecuteInfo.AuditInfo = auditInfo;
            // If GetExecuteStates returned no row for this id, only the audit info is attached and
            // VoucherStateName keeps the plain state name.
            if (saleDeliveryDTO.ID != null && keyValuePairs.ContainsKey(saleDeliveryDTO.ID.ToString()))
            {
                var keyValuePairTemp = keyValuePairs[saleDeliveryDTO.ID.ToString()];
                if (keyValuePairTemp != null)
                {
                    List<String> stateNames = new List<string>();
                    DispatchInfo deliveryInfo = new DispatchInfo();
                    string deliveryStateName = deliveryInfo.ConvertByDic(keyValuePairTemp);
                    saleDeliveryExecuteInfo.DispatchInfo = deliveryInfo;
                    SettleInfo settleInfo = new SettleInfo();
                    string settleStateName = settleInfo.ConvertByDic(keyValuePairTemp);
                    saleDeliveryExecuteInfo.SettleInfo = settleInfo;
                    SaleInvoiceInfo invoiceInfo = new SaleInvoiceInfo();
                    string invoiceStateName = invoiceInfo.ConvertByDic(keyValuePairTemp);
                    saleDeliveryExecuteInfo.SaleInvoiceInfo = invoiceInfo;
                    stateNames.Add(viewModelDataResponse.VoucherStateName);
                    stateNames.Add(settleStateName);
                    stateNames.Add(deliveryStateName);
                    stateNames.Add(invoiceStateName);
                    // The names are joined with single spaces and then trimmed. Trim removes only
                    // outer blanks, so a missing inner name leaves a double space; for example
                    // "A", "", "B", "C" gives "A  B C".
                    viewModelDataResponse.VoucherStateName = String.Join(" ", stateNames).Trim();
                }
            }
            executeResponse.ExecuteStateResponses.Add(saleDeliveryExecuteInfo);
            viewModelDataResponse.ExecuteResponse = executeResponse;

        }

        /// <summary>
        /// 单据详情
        /// </summary>
        /// <param name="detailDTO"></param>
        /// <returns></returns>
        private MiniProgramViewModelDetailResponse ConvertDetail(SaleDeliveryDetailDTO detailDTO)
        {
            // Each detail maps to exactly one response row. A null detail gives an empty row.
            MiniProgramViewModelDetailResponse result = new MiniProgramViewModelDetailResponse();
            if (detailDTO != null)
            {
                result.Id = detailDTO.ID;
                result.InventoryBarCode = detailDTO.InventoryBarCode;
                if (detailDTO.Inventory != null)
                {
                    // The display name puts the inventory code in brackets before the name, for
                    // example 【001】Widget.
                    result.InventoryCodeName = "【"+detailDTO.Inventory.Code+"】"+detailDTO.Inventory.Name;
                    result.InventoryCode = detailDTO.Inventory.Code;
                    result.InventoryName = detailDTO.Inventory.Name;
                    result.InventorySpecification = detailDTO.Inventory.Specification;
                    result.InventoryImageFile = detailDTO.Inventory.ImageFile;
                    result.InventoryDefaultImageUrl = GetInventoryDefaultImageUrl(detailDTO.Inventory.ImageFile);
                }
                // The formatted quantity is followed directly by the unit name, with no separator.
                result.Quantity = (detailDTO.Quantity ?? 0).FormatQuantityIsControlQuantityValidDecimal() + detailDTO.Unit.Name;
                result.Freeitem0 = detailDTO.GetDynamicFieldValue("freeitem0")?.ToString();
                result.Freeitem1 = detailDTO.GetDynamicFieldValue("freeitem1")?.ToString();
                result.Freeitem2 = detailDTO.GetDynamicFieldValue("freeitem2")?.ToString();
                result.Freeitem3 = detailDTO.GetDynamicFieldValue("freeitem3")?.ToString();
                result.Freeitem4 = detailDTO.GetDynamicFieldValue("freeitem4")?.ToString();
                result.Freeitem5 = detailDTO.GetDynamicFieldValue("freeitem5")?.ToString();
                result.Freeitem6 = detailDTO.GetDynamicFieldValue("freeitem6")?.ToString();
                result.Freeitem7 = detailDTO.GetDynamicFieldValue("freeitem7")?.ToString();
                result.Freeitem8 = detailDTO.GetDynamicFieldValue("freeitem8")?.ToString();
                result.Freeitem9 = detailDTO.GetDynamicFieldValue("freeitem9")?.ToString();
                result.Price = detailDTO.OrigDiscountPrice.FormatPriceIsControlPriceValidDecimal();
                result.TaxPrice = detailDTO.OrigTaxPrice.FormatPriceIsControlPriceValidDecimal();
                result.Amount = (detailDTO.OrigDiscountAmount ?? 0).FormatAmount().ToString();
                result.TaxAmount = (detailDTO.OrigTaxAmount ?? 0).FormatAmount().ToString();
                result.DetailMemo = detailDTO.DetailMemo;
                //动态表体
                ConvertDynamicDetail(detailDTO, result);
                // hasUpperSource is stored as a dynamic field and is true whenever the detail has
                // a source voucher type.
                SetDynamicFieldValue(result, "hasUpperSource", detailDTO.IdsourceVoucherType != null);
            }
            return result;
        }
    }
}
