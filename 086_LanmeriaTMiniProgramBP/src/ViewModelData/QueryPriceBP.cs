/*
 * Builds mini-program view-model responses for inquiry vouchers (询价单) and limits them to the
 * current partner or partners. GetData takes one of two query paths. FindData filters by voucher
 * state, dates, code, the requested status tab and partner visibility. FindDataForOrderShare
 * filters only by dates and code, and GetData then flags every detail as shared. Convert pages the
 * DTO list and loads quotation headers, quotation details, bid-winning details and vendor rows for
 * that page into instance fields, which the per-voucher and per-detail conversions then read, so
 * the loaders must run first. SetCellValue flattens the converted responses into a worksheet, and
 * GetExecuteStateName derives a vendor-side status label from dynamic fields that Convert stored.
 */
using Lanmeria.T.MiniProgram.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.Logging;
using Ufida.T.SCM.Base;
using Ufida.T.XT.DTO;
using Ufida.T.XT.Interface;

namespace Lanmeria.T.MiniProgram.BP.ViewModelData
{
    /// <summary>
    /// 询价单查询视图模型逻辑类
    /// </summary>
    public class QueryPriceBP : ViewModelDataBP
    {
        /// <summary>
        /// Replaced on every batch conversion. Convert(QueryPriceDTO) scans it for the first row
        /// whose sourceVoucherId equals the voucher ID.
        /// </summary>
        DataTable quotationHeadTable;
        /// <summary>
        /// Keyed by inquiry detail ID as a string. It is created once per instance and never
        /// cleared, so a key keeps the first value added for it across calls.
        /// </summary>
        Dictionary<string, QuotationDetailDTO> quotationDetails;
        /// <summary>
        /// Keyed by inquiry detail ID like quotationDetails, with the same first-value-wins rule.
        /// It holds only lines from bid-winning orders whose header voucherState is 189.
        /// </summary>
        Dictionary<string, BidWinningOrderDetailDTO> bidWinDetails;
        /// <summary>
        /// Keyed by inquiry voucher ID. Each list holds that inquiry's vendor rows for the current
        /// partner or partners, and GetExecuteStateName reads only the first entry.
        /// </summary>
        Dictionary<string, List<QueryPriceVendorDetailDTO>> queryPriceVendors;    // 询价供应商参数
        /// <summary>
        /// Resolves enum item IDs on the voucher to display names during conversion.
        /// </summary>
        IEnumService enumService = ServiceFactory.getService<IEnumService>();
        /// <summary>
        /// Begin and end markers for each query are written at warning level to this log.
        /// </summary>
        readonly ILog logMgr = LogManager.GetLogger("miniProgramForLogistics.log", nameof(QueryPriceBP));

        /// <summary>
        /// 构造函数
        /// </summary>
        public QueryPriceBP()
        {
        }

        /// <summary>
        /// Hands the voucher type code to the base class, which keeps it for shared view-model
        /// logic.
        /// </summary>
        public QueryPriceBP(string voucherTypeCode): base(voucherTypeCode)
        {
        }

        /// <summary>
        /// 从服务层获取数据，并回填到响应视图模型中
        /// </summary>
        /// <param name="requestInfo"></param>
        /// <param name="responseInfos"></param>
        public void GetData(MiniProgramViewModelDataRequest requestInfo, List<MiniProgramViewModelDataResponse> responseInfos)
        {
            // Any exception is logged here and then thrown again to the caller.
            try
            {
                logMgr.Warn($"{nameof(GetData)}-BEGIN");
                // A null argument is replaced with a new local list so that the AddRange below
                // does not throw.
                if (responseInfos == null)
                {
                    responseInfos = new List<MiniProgramViewModelDataResponse>();
                }

                IList list;
                // Order-share requests skip the voucher-state, execute-state, tab and partner
                // clauses that FindData applies.
                if (requestInfo.IsOrderShare)
                {
                    list = FindDataForOrderShare(requestInfo);
                    foreach (QueryPriceDTO queryPriceDTO in list)
                    {
                        foreach (QueryPriceDetailDTO detailDTO in queryPriceDTO.QueryPriceDetails)
                        {
                            // ConvertDetail checks this flag and appends unit names to the
                            // formatted quantity strings of the detail.
                            detailDTO.SetDynamicFieldValue("IsOrderShare", true);
                        }
                    }
                }
                else
                {
                    list = FindData(requestInfo); // 查数据
                }

                // A null or empty result leaves responseInfos unchanged.
                if (list != null && list.Count > 0)
                {
                    responseInfos.AddRange(Convert(requestInfo, list)); // 转数据
                }

                logMgr.Warn($"{nameof(GetData)}-END");
            }
            catch (Exception ex)
            {
                logMgr.Error(ex);
                throw ex;
            }
        }

        /// <summary>
        /// 查数据
        /// </summary>
        /// <param name="requestInfo"></param>
        /// <returns></returns>
        public override IList FindData(MiniProgramViewModelDataRequest requestInfo)
        {
            logMgr.Warn($"{nameof(FindData)}-BEGIN");

            IQueryPrice queryPriceService = ServiceFactory.getService<IQueryPrice>();
            // Seeding the filter with "1=1 " lets every later clause begin with AND, whichever
            // ones end up being added.
            StringBuilder findCondition = new StringBuilder("1=1 ");
            // 已确认
            findCondition.AppendLine(" and QueryPriceDTO.voucherState=189 ");
            // 询价单执行状态为这几个
            findCondition.AppendLine(" and QueryPriceDTO.executeState in (57616, 57617, 57618, 57619) ");

            // 开始日期
            if (!SCMSystem.IsNullOrEmpty(beginDateString))
            {
                // beginDateString and endDateString are inherited from the base class and are
                // appended exactly as they are stored there.
                findCondition.AppendLine($" AND QueryPriceDTO.voucherdate >= {beginDateString} ");
            }

            // 结束日期
            if (!SCMSystem.IsNullOrEmpty(endDateString))
            {
                findCondition.AppendLine($" AND QueryPriceDTO.voucherdate <= {endDateString} ");
            }

            // 按指定的日期查  ---- 都是用?年?月?日的，所以这里要用日期类型
            if (requestInfo.DateInfo is DateInfo dateInfo)
            {
                // Each DateInfo bound is applied only if DateTime.TryParse accepts it. An
                // unparsable bound is skipped without error, and a parsed bound is written back
                // quoted in DateTime's default string form.
                if (dateInfo.BeginDate != null && DateTime.TryParse(dateInfo.BeginDate, out DateTime commomDate))
                {
                    logMgr.Warn($"{nameof(FindData)}-RequestInfo-{nameof(MiniProgramViewModelDataRequest.DateInfo)}-{nameof(DateInfo.BeginDate)}:{dateInfo.BeginDate}");
                    findCondition.AppendLine($" AND QueryPriceDTO.voucherdate >= '{commomDate}' ");
                }
                // The same out variable is reused for the end bound.
                if (dateInfo.EndDate != null && DateTime.TryParse(dateInfo.EndDate, out commomDate))
                {
                    logMgr.Warn($"{nameof(FindData)}-RequestInfo-{nameof(MiniProgramViewModelDataRequest.DateInfo)}-{nameof(DateInfo.EndDate)}:{dateInfo.EndDate}");
                    findCondition.AppendLine($" AND QueryPriceDTO.voucherdate <= '{commomDate}' ");
                }
            }

            // 逻辑1： 如果是查详情的话，单号匹配
            if (requestInfo.SearchDetail || !string.IsNullOrEmpty(requestInfo.VoucherCode))
            {
                // Either flag triggers an exact match on the voucher code. The code is passed
                // through Tools.SqlReplace before it is quoted into the condition.
                findCondition.AppendLine(" AND QueryPriceDTO.code = '" + Tools.SqlReplace(requestInfo.VoucherCode) + "' ");
            }


            // 询价单状态
            logMgr.Warn($"{nameof(FindData)}-RequestInfo-VoucherState:{requestInfo.ExecuteState}");
            // The string codes "10", "20", "30" and "40" each select one tab filter. An empty
            // value or any other code adds no tab clause. In every branch the partner list is
            // IdPartner if it is set, otherwise IdPartners joined by commas, otherwise the literal
            // 0, so the IN list is never empty.
            if (!string.IsNullOrEmpty(requestInfo.ExecuteState))
            {
                // 待报价
                if (requestInfo.ExecuteState.Equals("10"))
                {
                    // Tab "10" keeps inquiries where none of the current partners' vendor rows has
                    // HasQuotation=1.
                    findCondition.AppendLine($@"
and not exists (
    select 1
    from XT_QueryPrice_Vendor
    where HasQuotation=1
        and idpartner in ({(!string.IsNullOrEmpty(IdPartner) ? IdPartner : IdPartners != null && IdPartners.Count > 0 ? string.Join(",", IdPartners) : "0")})
        and XT_QueryPrice_Vendor.idQueryPriceDTO=QueryPriceDTO.id
) ");
                }
                // 待成交
                else if (requestInfo.ExecuteState.Equals("20"))
                {
                    // Tab "20" keeps inquiries where one of the partners' vendor rows has quoted
                    // but has HasBidWinningResult=0.
                    findCondition.AppendLine($@"
and exists (
    select 1
    from XT_QueryPrice_Vendor
    where 1=1
        and idpartner in ({(!string.IsNullOrEmpty(IdPartner) ? IdPartner : IdPartners != null && IdPartners.Count > 0 ? string.Join(",", IdPartners) : "0")})
        and HasQuotation=1
        and HasBidWinningResult=0
        and XT_QueryPrice_Vendor.idQueryPriceDTO=QueryPriceDTO.id
) ");
                }
                // 已成交
                else if (requestInfo.ExecuteState.Equals("30"))
                {
                    // Tab "30" keeps inquiries linked, through the bid-winning source-relation
                    // table with source type 50091, to a bid-winning detail for one of the
                    // partners whose header has voucherState 189.
                    findCondition.AppendLine($@"
and exists (
    select 1
    from XT_BidWinningOrder_SourceRelation bwos
	    inner join XT_BidWinningOrder_b bwob
		    on bwos.idBidWinningOrderDetailDTO=bwob.id
	    inner join XT_BidWinningOrder bwo
		    on bwo.id=bwob.idBidWinningOrderDTO and bwo.voucherState=189
    where bwos.idsourcevouchertype=50091
	    and bwos.sourceVoucherId=QueryPriceDTO.id
	    and bwob.idpartner in ({(!string.IsNullOrEmpty(IdPartner) ? IdPartner : IdPartners != null && IdPartners.Count > 0 ? string.Join(",", IdPartners) : "0")})
) ");
                }
                // 已截标
                else if (requestInfo.ExecuteState.Equals("40"))
                {
                    // Tab "40" needs three conditions together: the partner quoted; some
                    // bid-winning detail from a header with voucherState 189 names a different
                    // partner; and no bid-winning detail, in a header of any state, names the
                    // partner. For example, partner 5 quoted and partner 7 won, so the inquiry is
                    // kept. If a detail for partner 5 also exists, it is dropped.
                    findCondition.AppendLine($@"
and exists (
    select 1
    from XT_QueryPrice_Vendor
    where 1=1
        and idpartner in ({(!string.IsNullOrEmpty(IdPartner) ? IdPartner : IdPartners != null && IdPartners.Count > 0 ? string.Join(",", IdPartners) : "0")})
        and HasQuotation=1
        and XT_QueryPrice_Vendor.idQueryPriceDTO=QueryPriceDTO.id
)
and exists (
    select 1
    from XT_BidWinningOrder_SourceRelation bwos
	    inner join XT_BidWinningOrder_b bwob
		    on bwos.idBidWinningOrderDetailDTO=bwob.id
	    inner join XT_BidWinningOrder bwo
		    on bwo.id=bwob.idBidWinningOrderDTO and bwo.voucherState=189
    where bwos.idsourcevouchertype=50091
	    and bwos.sourceVoucherId=QueryPriceDTO.id
	    and bwob.idpartner not in ({(!string.IsNullOrEmpty(IdPartner) ? IdPartner : IdPartners != null && IdPartners.Count > 0 ? string.Join(",", IdPartners) : "0")})
)
and not exists (
    select 1
    from XT_BidWinningOrder_SourceRelation bwos
	    inner join XT_BidWinningOrder_b bwob
		    on bwos.idBidWinningOrderDetailDTO=bwob.id
	    inner join XT_BidWinningOrder bwo
		    on bwo.id=bwob.idBidWinningOrderDTO
    where bwos.idsourcevouchertype=50091
	    and bwos.sourceVoucherId=QueryPriceDTO.id
	    and bwob.idpartner in ({(!string.IsNullOrEmpty(IdPartner) ? IdPartner : IdPartners != null && IdPartners.Count > 0 ? string.Join(",", IdPartners) : "0")})
) ");
                }
            }

            // 逻辑4：只能查指定客户的(客户下游供应商的在客户供应商平台查)
            findCondition.AppendLine($@"
and ((QueryPriceDTO.QueryPriceStyle=57613 and exists (
        select 1
        from AA_PartnerAddress
            inner join AA_Partner
                on AA_PartnerAddress.idpartner=AA_Partner.id
            inner join AA_MarketingOrgan on AA_Partner.idMarketingOrgan=AA_MarketingOrgan.id and AA_MarketingOrgan.IsHeaderQuaters=1
        where idpartner in ({(!string.IsNullOrEmpty(IdPartner) ? IdPartner : IdPartners != null && IdPartners.Count > 0 ? string.Join(",", IdPartners) : "0")})))
    or (QueryPriceDTO.QueryPriceStyle=57614 and exists (
        select 1
        from XT_QueryPrice_Vendor
        where 1=1
            and idpartner in ({(!string.IsNullOrEmpty(IdPartner) ? IdPartner : IdPartners != null && IdPartners.Count > 0 ? string.Join(",", IdPartners) : "0")})
            and XT_QueryPrice_Vendor.idQueryPriceDTO=QueryPriceDTO.id
    ))
)
");

            // The condition also carries an unconditional visibility clause. Style 57613 needs the
            // partner to belong to a marketing organ flagged IsHeaderQuaters, and style 57614
            // needs a vendor row for the partner on this inquiry. The whole string goes to
            // FindList as one filter.
            IList findResults = queryPriceService.FindList(findCondition.ToString()); // 询价单

            // 获取引用属性
            if (findResults != null && findResults.Count > 0)
            {
                // This runs only on a non-empty result. OfType passes only QueryPriceDTO elements
                // to the sync call.
                queryPriceService.SyncReferenceProperties(true, findResults.OfType<QueryPriceDTO>().ToArray());
            }

            logMgr.Warn($"{nameof(FindData)}-END");

            // The result can be null, and GetData checks for that before converting.
            return findResults;
        }

        /// <summary>
        /// 通过订单分享查数据
        /// </summary>
        /// <param name="requestInfo"></param>
        /// <returns></returns>
        public IList FindDataForOrderShare(MiniProgramViewModelDataRequest requestInfo)
        {
            logMgr.Warn($"{nameof(FindDataForOrderShare)}-BEGIN");

            IQueryPrice queryPriceService = ServiceFactory.getService<IQueryPrice>();
            // No voucher-state, execute-state, tab or partner clause is added here, so any inquiry
            // that matches the dates and code is returned.
            StringBuilder findCondition = new StringBuilder("1=1 ");

            // 开始日期
            if (!SCMSystem.IsNullOrEmpty(beginDateString))
            {
                findCondition.AppendLine($" AND QueryPriceDTO.voucherdate >= {beginDateString} ");
            }

            // 结束日期
            if (!SCMSystem.IsNullOrEmpty(endDateString))
            {
                findCondition.AppendLine($" AND QueryPriceDTO.voucherdate <= {endDateString} ");
            }

            // 逻辑1： 如果是查详情的话，单号匹配
            if (requestInfo.SearchDetail || !string.IsNullOrEmpty(requestInfo.VoucherCode))
            {
                // With no code and SearchDetail false, only the date bounds apply, so every
                // inquiry in the date range can be returned.
                findCondition.AppendLine(" AND QueryPriceDTO.code = '" + Tools.SqlReplace(requestInfo.VoucherCode) + "' ");
            }

            IList findResults = queryPriceService.FindList(findCondition.ToString()); // 询价单

            // 获取引用属性
            if (findResults != null && findResults.Count > 0)
            {
                // Reference properties are synced the same way as in FindData, and only when there
                // are results.
                queryPriceService.SyncReferenceProperties(true, findResults.OfType<QueryPriceDTO>().ToArray());
            }

            logMgr.Warn($"{nameof(FindDataForOrderShare)}END");

            return findResults;
        }

        /// <summary>
        /// 转数据
        /// </summary>
        /// <param name="requestInfo"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public override List<MiniProgramViewModelDataResponse> Convert(MiniProgramViewModelDataRequest requestInfo, IList list)
        {
            List<QueryPriceDTO> queryPriceDTOList = new List<QueryPriceDTO>();

            // 分页
            if (requestInfo.PageInfo != null)
            {
                // PageIndex is zero-based because the skip is pageIndex * pageSize. For example,
                // index 2 with size 10 skips 20 items and takes items 21 to 30.
                int pageIndex = requestInfo.PageInfo.PageIndex;
                int pageSize = requestInfo.PageInfo.PageSize;
                IEnumerable<QueryPriceDTO> query = new List<QueryPriceDTO>();
                query = list.OfType<QueryPriceDTO>().Skip(pageIndex * pageSize);
                // Skip never returns null, so this checks for a page past the end. That case sets
                // the list to null, and an empty response list is returned.
                if (query == null || query.Count() <= 0)
                {
                    queryPriceDTOList = null;
                }
                else
                {
                    queryPriceDTOList = query.Take(pageSize).ToList();
                }
            }
            else
            {
                // Without PageInfo every QueryPriceDTO in the list is converted.
                queryPriceDTOList = list.OfType<QueryPriceDTO>().ToList();
            }

            List<MiniProgramViewModelDataResponse> miniProgramViewModelDataResponseList = new List<MiniProgramViewModelDataResponse>();
            if (queryPriceDTOList != null && queryPriceDTOList.Count > 0)
            {
                // Voucher IDs as distinct strings. The loaders join them into SQL IN lists and use
                // them as dictionary keys.
                List<string> queryPriceIds = queryPriceDTOList.Select(item => item.ID.ToStr(null)).Distinct().ToList();
                // These four loaders must run before the loop below, because
                // Convert(QueryPriceDTO) and ConvertDetail read the fields they fill.
                GetQuotationHeadInfo(queryPriceIds);    // 获取报价单表头信息
                GetQuotationDetailInfo(queryPriceIds);  // 获取报价单子表信息
                GetBidWinningOrderInfo(queryPriceIds);  // 获取中标单子表信息
                GetQueryPriceVendorInfo(queryPriceIds);    // 获取询价供应商表信息

                foreach (QueryPriceDTO queryPriceDTO in queryPriceDTOList)
                {
                    // Vouchers keep the order they had in the paged list.
                    miniProgramViewModelDataResponseList.Add(Convert(queryPriceDTO));
                }
            }

            return miniProgramViewModelDataResponseList;
        }

        #region 数据处理

        /// <summary>
        /// 获取询价供应商信息
        /// </summary>
        /// <param name="queryPriceIds"></param>
        void GetQueryPriceVendorInfo(List<string> queryPriceIds)
        {
            // The dictionary is created lazily and never cleared, so entries from earlier calls on
            // this instance stay.
            if (queryPriceVendors == null)
            {
                queryPriceVendors = new Dictionary<string, List<QueryPriceVendorDetailDTO>>();
            }

            // An empty ID list becomes "0" so the IN clause stays valid. The partner list uses the
            // same fallback as the finder queries.
            string sbQuerySQL = @"
select *
from XT_QueryPrice_Vendor
where idQueryPriceDTO in (" + (queryPriceIds != null && queryPriceIds.Count > 0 ? string.Join(", ", queryPriceIds) : "0") + @")
    and idpartner in (" + (!string.IsNullOrEmpty(IdPartner) ? IdPartner : IdPartners != null && IdPartners.Count > 0 ? string.Join(",", IdPartners) : "0") + @")
            ";

            DataTable vendorTable = Tools.FindDataTable(sbQuerySQL);

            // With no vendor rows nothing is added, and Convert attaches no vendor list.
            if (Tools.HasDataInDataTable(vendorTable))
            {
                foreach (string queryPriceId in queryPriceIds)
                {
                    // The rows are grouped by inquiry with one DataTable.Select per ID. For
                    // example, the IDs ["12","15"] run two filters over the same table.
                    DataRow[] vendorRows = vendorTable.Select("idQueryPriceDTO = '" + queryPriceId + "'");
                    if (vendorRows == null || vendorRows.Length == 0)
                    {
                        continue;
                    }

                    List<QueryPriceVendorDetailDTO> queryPriceVendorDetailDTOs = new List<QueryPriceVendorDetailDTO>();
                    foreach (DataRow row in vendorRows)
                    {
                        QueryPriceVendorDetailDTO queryPriceVendorDetailDTO = new QueryPriceVendorDetailDTO();
                        queryPriceVendorDetailDTO.ID = Tools.GetDataRowString(row, "id");
                        queryPriceVendorDetailDTO.Code = Tools.GetDataRowString(row, "code");
                        queryPriceVendorDetailDTO.IdQueryPriceDTO = Tools.GetDataRowString(row, "idQueryPriceDTO");
                        queryPriceVendorDetailDTO.IdPartner = Tools.GetDataRowString(row, "idpartner");
                        queryPriceVendorDetailDTO.IsNoModify = Tools.GetDataRowString(row, "isNoModify");
                        queryPriceVendorDetailDTO.Contact = Tools.GetDataRowString(row, "Contact");
                        queryPriceVendorDetailDTO.TelephoneNo = Tools.GetDataRowString(row, "TelephoneNo");
                        // Each flag becomes true only when its string form is exactly "1". Any
                        // other value, including an empty one, gives false.
                        queryPriceVendorDetailDTO.HasQuotation = row["HasQuotation"].ToStr(null) == "1";
                        queryPriceVendorDetailDTO.HasBidWinningOrder = row["HasBidWinningOrder"].ToStr(null) == "1";
                        queryPriceVendorDetailDTO.HasBidWinningResult = row["HasBidWinningResult"].ToStr(null) == "1";
                        queryPriceVendorDetailDTO.IsWinBid = row["IsWinBid"].ToStr(null) == "1";
                        queryPriceVendorDetailDTO.QuotePriceVoucherCode = Tools.GetDataRowString(row, "QuotePriceVoucherCode");

                        queryPriceVendorDetailDTOs.Add(queryPriceVendorDetailDTO);
                    }

                    // An inquiry already in the dictionary keeps its first list, and the freshly
                    // built list is discarded.
                    if (!queryPriceVendors.ContainsKey(queryPriceId))
                    {
                        queryPriceVendors.Add(queryPriceId, queryPriceVendorDetailDTOs);
                    }
                }
            }
        }

        /// <summary>
        /// 获取报价单表头信息
        /// </summary>
        /// <param name="queryPriceIds"></param>
        void GetQuotationHeadInfo(List<string> queryPriceIds)
        {
            // Selects quotation headers sourced from these inquiries (source type 50091) that
            // belong to the partner or partners.
            string sbQuerySQL = @"
select *
from XT_Quotation
where idsourcevouchertype=50091
	and sourceVoucherId in (" + (queryPriceIds != null && queryPriceIds.Count > 0 ? string.Join(", ", queryPriceIds) : "0") + @")
    and idpartner in (" + (!string.IsNullOrEmpty(IdPartner) ? IdPartner : IdPartners != null && IdPartners.Count > 0 ? string.Join(",", IdPartners) : "0") + @")
            ";

            // Unlike the dictionaries, the table is replaced on each call, so it holds only this
            // page's headers.
            quotationHeadTable = Tools.FindDataTable(sbQuerySQL);
        }

        /// <summary>
        /// 获取报价单子表信息
        /// </summary>
        /// <param name="queryPriceIds"></param>
        void GetQuotationDetailInfo(List<string> queryPriceIds)
        {
            if (quotationDetails == null)
            {
                quotationDetails = new Dictionary<string, QuotationDetailDTO>();
            }

            // Joins each quotation line to its header, which gives the partner filter, and to its
            // source relation, which exposes the inquiry detail ID as queryPriceDetailId for use
            // as the dictionary key.
            string sbQuerySQL = @"
select sr.sourceVoucherDetailId as queryPriceDetailId, b.*
from XT_Quotation_b b
	inner join XT_Quotation a on b.idQuotationDTO=a.id
	inner join XT_Quotation_SourceRelation sr on b.id=sr.idQuotationDetailDTO
where sr.idsourcevouchertype=50091
	and sr.sourceVoucherId in (" + (queryPriceIds != null && queryPriceIds.Count > 0 ? string.Join(", ", queryPriceIds) : "0") + @")
	and a.idpartner in (" + (!string.IsNullOrEmpty(IdPartner) ? IdPartner : IdPartners != null && IdPartners.Count > 0 ? string.Join(",", IdPartners) : "0") + @")
            ";

            DataTable quotationTable = Tools.FindDataTable(sbQuerySQL);
            if (quotationTable != null && quotationTable.Rows.Count > 0)
            {
                for (int i = 0; i < quotationTable.Rows.Count; i++)
                {
                    QuotationDetailDTO quotationDetailDTO = new QuotationDetailDTO();
                    DataRow row = quotationTable.Rows[i];
                    // The inquiry detail ID that ConvertDetail later matches against the detail
                    // response's Id.
                    string queryPriceDetailId = Tools.GetDataRowString(row, "queryPriceDetailId");

                    // The quotation line ID is read as an integer, and the amounts as decimals.
                    quotationDetailDTO.ID = Tools.GetDataRowInt(row, "id");
                    quotationDetailDTO.OrigDiscountPrice = Tools.GetDataRowDecimal(row, "origDiscountPrice");
                    quotationDetailDTO.Quantity = Tools.GetDataRowDecimal(row, "quantity");
                    quotationDetailDTO.TaxRate = Tools.GetDataRowDecimal(row, "taxRate");
                    quotationDetailDTO.OrigTaxPrice = Tools.GetDataRowDecimal(row, "origTaxPrice");
                    quotationDetailDTO.OrigDiscountAmount = Tools.GetDataRowDecimal(row, "origDiscountAmount");
                    quotationDetailDTO.OrigTax = Tools.GetDataRowDecimal(row, "origTax");
                    quotationDetailDTO.OrigTaxAmount = Tools.GetDataRowDecimal(row, "origTaxAmount");

                    quotationDetailDTO.DetailMemo = Tools.GetDataRowString(row, "DetailMemo");

                    // If several quotation lines point to one inquiry detail, the first row read
                    // wins.
                    if (!quotationDetails.ContainsKey(queryPriceDetailId))
                    {
                        quotationDetails.Add(queryPriceDetailId, quotationDetailDTO);
                    }
                }
            }
        }

        /// <summary>
        /// 获取中标单子表信息
        /// </summary>
        /// <param name="queryPriceIds"></param>
        void GetBidWinningOrderInfo(List<string> queryPriceIds)
        {
            if (bidWinDetails == null)
            {
                bidWinDetails = new Dictionary<string, BidWinningOrderDetailDTO>();
            }

            // Only bid-winning headers with voucherState 189 count, and the partner filter applies
            // to the detail line's own idpartner.
            string sbQuerySQL = @"
select sr.sourceVoucherDetailId as queryPriceDetailId, b.*
from XT_BidWinningOrder_b b
    inner join XT_BidWinningOrder h on h.id=b.idBidWinningOrderDTO and h.voucherState=189
	inner join XT_BidWinningOrder_SourceRelation sr on b.id=sr.idBidWinningOrderDetailDTO
where sr.idsourcevouchertype=50091
	and sr.sourceVoucherId in (" + (queryPriceIds != null && queryPriceIds.Count > 0 ? string.Join(", ", queryPriceIds) : "0") + @")
	and b.idpartner in (" + (!string.IsNullOrEmpty(IdPartner) ? IdPartner : IdPartners != null && IdPartners.Count > 0 ? string.Join(",", IdPartners) : "0") + @")
            ";

            // An empty table leaves bidWinDetails as it was.
            DataTable bidWinTable = Tools.FindDataTable(sbQuerySQL);
            if (bidWinTable != null && bidWinTable.Rows.Count > 0)
            {
                for (int i = 0; i < bidWinTable.Rows.Count; i++)
                {
                    BidWinningOrderDetailDTO bidWinningOrderDetailDTO = new BidWinningOrderDetailDTO();
                    DataRow row = bidWinTable.Rows[i];
                    string queryPriceDetailId = Tools.GetDataRowString(row, "queryPriceDetailId");

                    bidWinningOrderDetailDTO.OrigDiscountPrice = Tools.GetDataRowDecimal(row, "origDiscountPrice");
                    bidWinningOrderDetailDTO.Quantity = Tools.GetDataRowDecimal(row, "quantity");
                    bidWinningOrderDetailDTO.TaxRate = Tools.GetDataRowDecimal(row, "taxRate");
                    bidWinningOrderDetailDTO.OrigTaxPrice = Tools.GetDataRowDecimal(row, "origTaxPrice");
                    bidWinningOrderDetailDTO.OrigDiscountAmount = Tools.GetDataRowDecimal(row, "origDiscountAmount");
                    bidWinningOrderDetailDTO.OrigTax = Tools.GetDataRowDecimal(row, "origTax");
                    bidWinningOrderDetailDTO.OrigTaxAmount = Tools.GetDataRowDecimal(row, "origTaxAmount");

                    // When several winning lines map to one inquiry detail, the first row read is
                    // kept.
                    if (!bidWinDetails.ContainsKey(queryPriceDetailId))
                    {
                        bidWinDetails.Add(queryPriceDetailId, bidWinningOrderDetailDTO);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// 转换
        /// </summary>
        /// <param name="queryPriceDTO"></param>
        /// <returns></returns>
        MiniProgramViewModelDataResponse Convert(QueryPriceDTO queryPriceDTO)
        {
            // A null DTO yields an empty response object rather than null.
            MiniProgramViewModelDataResponse resultModel = new MiniProgramViewModelDataResponse();
            if (queryPriceDTO != null)
            {
                resultModel.Id = queryPriceDTO.ID;
                resultModel.VoucherTypeName = "询价单";
                resultModel.VoucherCode = queryPriceDTO.Code;
                resultModel.VoucherDate = SCMFormat.FormatDate(queryPriceDTO.VoucherDate);
                resultModel.LinkMan = queryPriceDTO.Contact;
                resultModel.LinkTelphone = queryPriceDTO.TelephoneNo;
                resultModel.RequireDate = SCMFormat.FormatDate(queryPriceDTO.RequireDate);
                // Each enum-backed field is resolved by item ID. If the item is missing or has no
                // ID, the name stays unset. The voucher state name goes into both VoucherStateName
                // and CurrentVoucherState.
                if (queryPriceDTO.VoucherState != null && !string.IsNullOrEmpty(queryPriceDTO.VoucherState.Id))
                {
                    Ufida.T.EAP.Domains.EnumItem ei = enumService.getEnumItem(queryPriceDTO.VoucherState.Id);
                    if (ei != null)
                    {
                        resultModel.VoucherStateName = ei.Name;
                        resultModel.CurrentVoucherState = ei.Name;
                    }
                }
                resultModel.Headline = queryPriceDTO.Headline;
                resultModel.CurrencyName = queryPriceDTO.Currency?.Name;
                // Boolean flags are rendered as the display strings "是" and "否".
                resultModel.TaxFlag = queryPriceDTO.TaxFlag ? "是" : "否";
                resultModel.CanPartQuotePrice = queryPriceDTO.CanPartQuotePrice ? "是" : "否";
                resultModel.AcceptAddress = queryPriceDTO.AcceptAddress;
                resultModel.PayTypeDescription = queryPriceDTO.PayTypeDescription;
                resultModel.DeleveredConditions = queryPriceDTO.DeleveredConditions;
                if (queryPriceDTO.RequirementToVendor != null && !string.IsNullOrEmpty(queryPriceDTO.RequirementToVendor.Id))
                {
                    Ufida.T.EAP.Domains.EnumItem ei = enumService.getEnumItem(queryPriceDTO.RequirementToVendor.Id);
                    if (ei != null)
                    {
                        resultModel.RequirementToVendor = ei.Name;
                    }
                }
                if (queryPriceDTO.QueryPriceStyle != null && !string.IsNullOrEmpty(queryPriceDTO.QueryPriceStyle.Id))
                {
                    Ufida.T.EAP.Domains.EnumItem ei = enumService.getEnumItem(queryPriceDTO.QueryPriceStyle.Id);
                    if (ei != null)
                    {
                        resultModel.QueryPriceStyle = ei.Name;
                    }
                }
                if (queryPriceDTO.ExecuteState != null && !string.IsNullOrEmpty(queryPriceDTO.ExecuteState.Id))
                {
                    Ufida.T.EAP.Domains.EnumItem ei = enumService.getEnumItem(queryPriceDTO.ExecuteState.Id);
                    if (ei != null)
                    {
                        resultModel.ExecuteStateName = ei.Name;
                    }
                }
                resultModel.StopQuotePriceTime = SCMFormat.FormatDate(queryPriceDTO.StopQuotePriceTime);
                resultModel.Memo = queryPriceDTO.Memo;

                // The full DeliveryStyle enum list is fetched and attached on every voucher
                // conversion.
                Ufida.T.EAP.Domains.EnumItem[] deliverStyleArr = enumService.getEnumValuesByName("DeliveryStyle");
                SetDynamicFieldValue(resultModel, "DeliveryStyle", deliverStyleArr);
                // GetExecuteStateName later reads these two flags back and casts them to bool.
                SetDynamicFieldValue(resultModel, "HasBidWinningOrder", queryPriceDTO.HasBidWinningOrder);
                SetDynamicFieldValue(resultModel, "HasBidWinningResult", queryPriceDTO.HasBidWinningResult);
                SetDynamicFieldValue(resultModel, "Ts", queryPriceDTO.Ts);

                // 扩展字段转换
                ConvertDynamicHeader(queryPriceDTO, resultModel);

                // 明细表行数，数量合计
                OtherResponse otherResponse = new OtherResponse();
                // ConvertDetail accumulates this total through its ref parameter.
                decimal detailQuantitySum = 0;
                if (queryPriceDTO.QueryPriceDetails != null && queryPriceDTO.QueryPriceDetails.Count > 0)
                {
                    if (resultModel.MiniProgramViewModelDetailResponses == null)
                    {
                        resultModel.MiniProgramViewModelDetailResponses = new List<MiniProgramViewModelDetailResponse>();
                    }

                    IList<QueryPriceDetailDTO> list = queryPriceDTO.QueryPriceDetails;
                    // Details are converted in order of their Code, so the detail responses follow
                    // that order rather than the stored order.
                    List<QueryPriceDetailDTO> queryPriceDetailDTOs = list?.OrderBy(item => item.Code)?.ToList();
                    foreach (QueryPriceDetailDTO detailDTO in queryPriceDetailDTOs)
                    {
                        MiniProgramViewModelDetailResponse miniProgramViewModelDetailResponse = ConvertDetail(detailDTO, ref detailQuantitySum);
                        resultModel.MiniProgramViewModelDetailResponses.Add(miniProgramViewModelDetailResponse);
                    }
                }

                // 额外添加的字段添加到实体，用于小程序界面动态生成字段
                SetDynamicFieldValue(resultModel, "detailRows", queryPriceDTO?.QueryPriceDetails?.Count ?? 0);
                // The quantity total is formatted once after all details have added to it. For
                // example, quantities 2, null and 3.5 give 5.5.
                SetDynamicFieldValue(resultModel, "detailQuantitySum", SCMFormat.FormatQuantity(detailQuantitySum));

                // The vendor list is attached only when GetQueryPriceVendorInfo found rows for
                // this inquiry's ID.
                if (queryPriceVendors.ContainsKey((queryPriceDTO.ID).ToStr()))
                {
                    SetDynamicFieldValue(resultModel, "queryPriceVendors", queryPriceVendors[(queryPriceDTO.ID).ToStr()]);
                }
                 
                // OtherResponse repeats only the voucher state name here.
                otherResponse.VoucherStateName = resultModel.VoucherStateName;
                resultModel.OtherResponse = otherResponse;

                // 查找报价单相关数据
                if (Tools.HasDataInDataTable(quotationHeadTable))
                {
                    // Only the first matching header row is used; the break stops the scan after
                    // it is attached as quotationHeadRes.
                    for (int i = 0; i < quotationHeadTable.Rows.Count; i++)
                    {
                        DataRow row = quotationHeadTable.Rows[i];
                        if (Tools.GetDataRowString(row, "sourceVoucherId") == (queryPriceDTO.ID).ToStr())
                        {
                            MiniProgramViewModelDataResponse miniProgramViewModelDataResponse = new MiniProgramViewModelDataResponse();
                            if (row["EstimatedDeliveryDate"] != null && DBNull.Value != row["EstimatedDeliveryDate"])
                            {
                                // Date columns are parsed from their string form and formatted
                                // again, and DBNull values are skipped.
                                miniProgramViewModelDataResponse.EstimatedDeliveryDate = SCMFormat.FormatDate(DateTime.Parse(row["EstimatedDeliveryDate"].ToStr()));
                            }
                            if (row["PriceExpiryDate"] != null && DBNull.Value != row["PriceExpiryDate"])
                            {
                                miniProgramViewModelDataResponse.PriceExpiryDate = SCMFormat.FormatDate(DateTime.Parse(row["PriceExpiryDate"].ToStr()));
                            }
                            miniProgramViewModelDataResponse.DeliveryStyle = Tools.GetDataRowString(row, "DeliveryStyle");
                            miniProgramViewModelDataResponse.Memo = Tools.GetDataRowString(row, "memo");
                            // taxFlag "1" maps to "是", and any other value maps to "否".
                            miniProgramViewModelDataResponse.TaxFlag = Tools.GetDataRowString(row, "taxFlag") == "1" ? "是" : "否";
                            SetDynamicFieldValue(resultModel, "quotationHeadRes", miniProgramViewModelDataResponse);
                            break;
                        }
                    }
                }
            }

            return resultModel;
        }

        /// <summary>
        /// 转换详情
        /// </summary>
        /// <param name="detailDTO"></param>
        /// <param name="detailQuantitySum"></param>
        /// <returns></returns>
        MiniProgramViewModelDetailResponse ConvertDetail(QueryPriceDetailDTO detailDTO, ref decimal detailQuantitySum)
        {
            // A null detail gives an empty response and leaves the running total unchanged.
            MiniProgramViewModelDetailResponse miniProgramViewModelDetailResponse = new MiniProgramViewModelDetailResponse();
            if (detailDTO != null)
            {
                // A null quantity adds zero to the voucher's running total.
                detailQuantitySum += (detailDTO?.Quantity).GetValueOrDefault();
                miniProgramViewModelDetailResponse.Id = detailDTO.ID;
                miniProgramViewModelDetailResponse.InventoryBarCode = detailDTO.InventoryBarCode;
                // When Inventory is null, this renders as the bare brackets "【】".
                miniProgramViewModelDetailResponse.InventoryCodeName = "【" + detailDTO.Inventory?.Code + "】" + detailDTO.Inventory?.Name;
                miniProgramViewModelDetailResponse.InventoryCode = detailDTO.Inventory?.Code;
                miniProgramViewModelDetailResponse.InventoryName = detailDTO.Inventory?.Name;
                miniProgramViewModelDetailResponse.InventorySpecification = detailDTO.Inventory?.Specification;
                miniProgramViewModelDetailResponse.InventoryImageFile = detailDTO.Inventory?.ImageFile;
                miniProgramViewModelDetailResponse.InventoryDefaultImageUrl = GetInventoryDefaultImageUrl(detailDTO.Inventory?.ImageFile);
                miniProgramViewModelDetailResponse.Quantity = SCMFormat.FormatQuantityIsControlQuantityValidDecimal((detailDTO?.Quantity).GetValueOrDefault());
                miniProgramViewModelDetailResponse.Quantity2 = SCMFormat.FormatQuantityIsControlQuantityValidDecimal((detailDTO?.Quantity2).GetValueOrDefault());
                // 订单分享
                if (detailDTO.GetDynamicFieldValue("IsOrderShare") != null && (bool)detailDTO.GetDynamicFieldValue("IsOrderShare"))
                {
                    // For shared orders the unit name is appended to the formatted quantity
                    // string; for example, "10" and unit "kg" give "10kg".
                    miniProgramViewModelDetailResponse.Quantity += detailDTO.Unit?.Name;
                    miniProgramViewModelDetailResponse.Quantity2 += detailDTO.Unit2?.Name;
                }
                miniProgramViewModelDetailResponse.UnitExchangeRate = SCMFormat.FormatUnitExchangeRate(detailDTO.UnitExchangeRate).ToStr(null);
                SetDynamicFieldValue(miniProgramViewModelDetailResponse, "UnitName", detailDTO.Unit?.Name);
                SetDynamicFieldValue(miniProgramViewModelDetailResponse, "UnitName2", detailDTO.Unit2?.Name);
                // A null ceiling price stays null instead of being formatted as zero.
                miniProgramViewModelDetailResponse.OrigCeilingPrice = detailDTO.OrigCeilingPrice == null ? null : SCMFormat.FormatPrice(detailDTO.OrigCeilingPrice).ToStr(null);

                // 自由项
                miniProgramViewModelDetailResponse.Freeitem0 = detailDTO.GetDynamicFieldValue("freeitem0").ToStr(null);
                miniProgramViewModelDetailResponse.Freeitem1 = detailDTO.GetDynamicFieldValue("freeitem1").ToStr(null);
                miniProgramViewModelDetailResponse.Freeitem2 = detailDTO.GetDynamicFieldValue("freeitem2").ToStr(null);
                miniProgramViewModelDetailResponse.Freeitem3 = detailDTO.GetDynamicFieldValue("freeitem3").ToStr(null);
                miniProgramViewModelDetailResponse.Freeitem4 = detailDTO.GetDynamicFieldValue("freeitem4").ToStr(null);
                miniProgramViewModelDetailResponse.Freeitem5 = detailDTO.GetDynamicFieldValue("freeitem5").ToStr(null);
                miniProgramViewModelDetailResponse.Freeitem6 = detailDTO.GetDynamicFieldValue("freeitem6").ToStr(null);
                miniProgramViewModelDetailResponse.Freeitem7 = detailDTO.GetDynamicFieldValue("freeitem7").ToStr(null);
                miniProgramViewModelDetailResponse.Freeitem8 = detailDTO.GetDynamicFieldValue("freeitem8").ToStr(null);
                miniProgramViewModelDetailResponse.Freeitem9 = detailDTO.GetDynamicFieldValue("freeitem9").ToStr(null);

                // Price and tax price come from the original-currency discounted and tax-inclusive
                // prices.
                miniProgramViewModelDetailResponse.Price = SCMFormat.FormatPriceIsControlPriceValidDecimal(detailDTO.OrigDiscountPrice);
                miniProgramViewModelDetailResponse.TaxPrice = SCMFormat.FormatPriceIsControlPriceValidDecimal(detailDTO.OrigTaxPrice);
                miniProgramViewModelDetailResponse.Amount = SCMFormat.FormatAmount((detailDTO.OrigDiscountAmount).GetValueOrDefault()).ToStr(null);
                miniProgramViewModelDetailResponse.TaxAmount = SCMFormat.FormatAmount((detailDTO.OrigTaxAmount).GetValueOrDefault()).ToStr(null);
                miniProgramViewModelDetailResponse.DetailMemo = detailDTO.DetailMemo;
                SetDynamicFieldValue(miniProgramViewModelDetailResponse, "Ts", detailDTO.Ts);

                // 扩展字段转换
                ConvertDynamicDetail(detailDTO, miniProgramViewModelDetailResponse);

                // 报价单
                if (quotationDetails.ContainsKey(miniProgramViewModelDetailResponse.Id.ToStr()))
                {
                    // Matched by this detail's Id string against the queryPriceDetailId keys that
                    // GetQuotationDetailInfo loaded.
                    MiniProgramViewModelDetailResponse quotationDetailRes = new MiniProgramViewModelDetailResponse();
                    QuotationDetailDTO quotationDetailDTO = quotationDetails[miniProgramViewModelDetailResponse.Id.ToStr()];


                    quotationDetailRes.Id = quotationDetailDTO.ID;
                    quotationDetailRes.OrigDiscountPrice = SCMFormat.FormatPrice((quotationDetailDTO.OrigDiscountPrice)).ToStr(null);
                    quotationDetailRes.Quantity = SCMFormat.FormatQuantity((quotationDetailDTO.Quantity)).ToStr(null);
                    quotationDetailRes.TaxRate = SCMFormat.FormatTaxRate((quotationDetailDTO.TaxRate)).ToStr(null);
                    quotationDetailRes.OrigTaxPrice = SCMFormat.FormatPrice((quotationDetailDTO.OrigTaxPrice)).ToStr(null);
                    quotationDetailRes.OrigDiscountAmount = SCMFormat.FormatAmount((quotationDetailDTO.OrigDiscountAmount)).ToStr(null);
                    quotationDetailRes.OrigTax = SCMFormat.FormatAmount((quotationDetailDTO.OrigTax)).ToStr(null);
                    quotationDetailRes.OrigTaxAmount = SCMFormat.FormatAmount((quotationDetailDTO.OrigTaxAmount)).ToStr(null);

                    quotationDetailRes.DetailMemo = quotationDetailDTO.DetailMemo;
                    SetDynamicFieldValue(miniProgramViewModelDetailResponse, "quotationDetailRes", quotationDetailRes);
                }

                // 中标单
                if (bidWinDetails.ContainsKey(miniProgramViewModelDetailResponse.Id.ToStr()))
                {
                    // Built the same way as the quotation block, but without copying an Id or a
                    // memo.
                    MiniProgramViewModelDetailResponse bwRes = new MiniProgramViewModelDetailResponse();
                    BidWinningOrderDetailDTO bwDTO = bidWinDetails[miniProgramViewModelDetailResponse.Id.ToStr()];

                    bwRes.OrigDiscountPrice = SCMFormat.FormatPrice((bwDTO.OrigDiscountPrice)).ToStr(null);
                    bwRes.Quantity = SCMFormat.FormatQuantity((bwDTO.Quantity)).ToStr(null);
                    bwRes.TaxRate = SCMFormat.FormatTaxRate((bwDTO.TaxRate)).ToStr(null);
                    bwRes.OrigTaxPrice = SCMFormat.FormatPrice((bwDTO.OrigTaxPrice)).ToStr(null);
                    bwRes.OrigDiscountAmount = SCMFormat.FormatAmount((bwDTO.OrigDiscountAmount)).ToStr(null);
                    bwRes.OrigTax = SCMFormat.FormatAmount((bwDTO.OrigTax)).ToStr(null);
                    bwRes.OrigTaxAmount = SCMFormat.FormatAmount((bwDTO.OrigTaxAmount)).ToStr(null);

                    SetDynamicFieldValue(miniProgramViewModelDetailResponse, "bidWinningOrderDetailRes", bwRes);
                }
            }

            return miniProgramViewModelDetailResponse;
        }

        /// <summary>
        /// 设置单元格值.
        /// (将主表字段和子表字段分离出来，然后改方式逐个赋值到输出工作簿里)
        /// </summary>
        public override void SetCellValue(int rowIndex, int colIndex, string[] noShowList, Aspose.Cells.Worksheet cellSheet, MiniProgramViewModelDataListResponse miniProgramViewModelDataListResponse, ViewModelDisplaySolution solution)
        {
            // Writes one worksheet row per detail line, repeating the header columns on each. A
            // voucher's header appears only on the rows of its details.
            int mainRecordCount = miniProgramViewModelDataListResponse.MiniProgramViewModelDataResponses.Count;
            for (int mRow = 0; mRow < mainRecordCount; mRow++)
            {
                int detailRowCount = miniProgramViewModelDataListResponse.MiniProgramViewModelDataResponses[mRow].MiniProgramViewModelDetailResponses.Count;
                for (int dRow = 0; dRow < detailRowCount; dRow++)
                {
                    // colIndex is reset at the start of every row so that each row's columns line
                    // up with the solution items.
                    colIndex = 0;

                    // 表头
                    foreach (ViewModelDisplayItem vmdi in solution.items)
                    {
                        if (vmdi.groupCode == "Header")
                        {
                            if (noShowList.Contains(vmdi.name))
                            {
                                continue;
                            }

                            if (vmdi.canDisplay && vmdi.display)
                            {
                                string columnName = vmdi.name;

                                object headCellValue;
                                // The execute state column is computed from the vendor flags
                                // instead of being read from ExecuteStateName.
                                if (vmdi.code == "ExecuteStateName")
                                {
                                    headCellValue = GetExecuteStateName(miniProgramViewModelDataListResponse.MiniProgramViewModelDataResponses[mRow]);
                                }
                                else
                                {
                                    headCellValue = GetFieldValue(miniProgramViewModelDataListResponse.MiniProgramViewModelDataResponses[mRow], columnName);
                                }
                                // A null value is written as an empty string.
                                cellSheet.Cells[rowIndex, colIndex].PutValue(headCellValue == null ? "" : headCellValue.ToString());
                                colIndex++;
                            }
                        }

                        if (vmdi.groupCode == "Detail")
                        {
                            if (noShowList.Contains(vmdi.name))
                            {
                                continue;
                            }

                            if (vmdi.canDisplay && vmdi.display)
                            {
                                string columnName = vmdi.name;
                                // Detail values come from the current detail row of the current
                                // voucher.
                                object detailCellValue = GetFieldValue(miniProgramViewModelDataListResponse.MiniProgramViewModelDataResponses[mRow].MiniProgramViewModelDetailResponses[dRow], columnName);
                                cellSheet.Cells[rowIndex, colIndex].PutValue(detailCellValue == null ? "" : detailCellValue.ToString());
                                colIndex++;
                            }
                        }

                        // 报价表头
                        if (vmdi.groupCode == "QuotationHeader")
                        {
                            if (noShowList.Contains(vmdi.name))
                            {
                                continue;
                            }

                            if (vmdi.canDisplay && vmdi.display)
                            {
                                // When no quotation header was attached, blank cells are still
                                // written so the columns after this one stay aligned.
                                MiniProgramViewModelDataResponse headResponse = GetDynamicFieldValue(miniProgramViewModelDataListResponse.MiniProgramViewModelDataResponses[mRow], "quotationHeadRes") as MiniProgramViewModelDataResponse;
                                string columnName = vmdi.name;

                                object headCellValue = headResponse == null ? null : GetFieldValue(headResponse, columnName);
                                cellSheet.Cells[rowIndex, colIndex].PutValue(headCellValue == null ? "" : headCellValue.ToString());
                                colIndex++;
                            }
                        }

                        // 报价单表体
                        if (vmdi.groupCode == "QuotationDetail")
                        {
                            if (noShowList.Contains(vmdi.name))
                            {
                                continue;
                            }

                            if (vmdi.canDisplay && vmdi.display)
                            {
                                // Without a matched quotation line the cell is left blank but
                                // still takes up its column.
                                MiniProgramViewModelDetailResponse detailRes = GetDynamicFieldValue(miniProgramViewModelDataListResponse.MiniProgramViewModelDataResponses[mRow].MiniProgramViewModelDetailResponses[dRow], "quotationDetailRes") as MiniProgramViewModelDetailResponse;
                                string columnName = vmdi.name;

                                object detailCellValue = detailRes == null ? null : GetFieldValue(detailRes, columnName);
                                cellSheet.Cells[rowIndex, colIndex].PutValue(detailCellValue == null ? "" : detailCellValue.ToString());
                                colIndex++;
                            }
                        }

                        // 中标表体
                        if (vmdi.groupCode == "BidWinningOrderDetail" && !noShowList.Contains(vmdi.name) && vmdi.canDisplay && vmdi.display)
                        {
                            // The bid-winning group checks the same hide rules in one condition
                            // and likewise writes blanks when no winning line was attached.
                            MiniProgramViewModelDetailResponse detailRes = GetDynamicFieldValue(miniProgramViewModelDataListResponse.MiniProgramViewModelDataResponses[mRow].MiniProgramViewModelDetailResponses[dRow], "bidWinningOrderDetailRes") as MiniProgramViewModelDetailResponse;
                            string columnName = vmdi.name;

                            object detailCellValue = detailRes == null ? null : GetFieldValue(detailRes, columnName);
                            cellSheet.Cells[rowIndex, colIndex].PutValue(detailCellValue == null ? "" : detailCellValue.ToString());
                            colIndex++;
                        }
                    }
                    // Moves to the next worksheet row after each detail line.
                    rowIndex++;
                }
            }
        }

        /// <summary>
        /// 获取执行状态名称
        /// </summary>
        /// <param name="modelDataResponse"></param>
        /// <returns></returns>
        protected string GetExecuteStateName(MiniProgramViewModelDataResponse modelDataResponse)
        {
            QueryPriceVendorDetailDTO queryPriceVendorDetailDTO = null;
            // Only the first vendor entry is considered. A missing or empty list gives "待报价".
            if (GetDynamicFieldValue(modelDataResponse, "queryPriceVendors") is IList<QueryPriceVendorDetailDTO> list && list.Count > 0)
            {
                queryPriceVendorDetailDTO = list[0];
            }

            if (queryPriceVendorDetailDTO == null)
            {
                return "待报价";
            }

            if (queryPriceVendorDetailDTO.HasQuotation)
            {
                // Both flags are read back from the dynamic fields that Convert set from the
                // inquiry DTO.
                bool hasBidWinningOrder = (bool)GetDynamicFieldValue(modelDataResponse, "HasBidWinningOrder");
                bool hasBidWinningResult = (bool)GetDynamicFieldValue(modelDataResponse, "HasBidWinningResult");

                // A vendor that quoted, on an inquiry with both a bid-winning order and a result,
                // gives "已中标" if IsWinBid is set and "未中标" otherwise. A vendor that quoted without
                // both flags gives "已报价". For example, HasQuotation true and HasBidWinningOrder
                // false gives "已报价".
                if (hasBidWinningOrder)
                {
                    if (hasBidWinningResult)
                    {
                        if (queryPriceVendorDetailDTO.IsWinBid)
                        {
                            return "已中标";
                        }
                        else
                        {
                            return "未中标";
                        }
                    }
                    else
                    {
                        return "已报价";
                    }
                }
                else
                {
                    return "已报价";
                }
            }
            else
            {
                // A vendor row without a quotation is treated the same as having no vendor row.
                return "待报价";
            }
        }
    }
}
