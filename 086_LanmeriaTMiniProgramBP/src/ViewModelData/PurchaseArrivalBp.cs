/*
 * Loads purchase arrival vouchers and turns them into mini-program view models. FindData builds a
 * WHERE fragment from the request filters and passes it to the platform's IPurchaseArrival
 * service. Convert then pages the result in memory and runs one batch SQL query for the receive
 * figures of the page's vouchers. Each voucher is then mapped on its own, with its detail lines
 * and execute chain. The per-voucher mapping and its detail lines share state in two ways: ref
 * totals that ConvertDetail adds to, and dynamic fields set on each line that the header then
 * reads back into voucher-level flags.
 */
using Lanmeria.T.MiniProgram.Model;
using Lanmeria.T.MiniProgram.Model.Response;
using Lanmeria.T.MiniProgram.Model.Response.ExecuteState;
using Lanmeria.T.MiniProgram.Model.Response.VoucherExecuteState;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Ufida.T.AA.DTO;
using Ufida.T.AA.Interface;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.Dal;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Interface;
using Ufida.T.PU.DTO;
using Ufida.T.PU.Interface;
using Ufida.T.SCM.Base;
using EnumItem = Ufida.T.EAP.Domains.EnumItem;

namespace Lanmeria.T.MiniProgram.BP.ViewModelData
{
    public class PurchaseArrivalBp : ViewModelDataBP
    {
        /// <summary>
        /// Every step of the public flow writes BEGIN/END and filter values at Warn level to this
        /// named log, so the log file shows the request path.
        /// </summary>
        private readonly Ufida.T.EAP.Logging.ILog logMgr = Ufida.T.EAP.Logging.LogManager.GetLogger("miniProgramForLogistics.log", "PurchaseArrivalBp");

        public PurchaseArrivalBp()
        {
        }

        /// <summary>
        /// Passes the voucher type code straight to the base class; this class adds no state of its
        /// own besides the logger.
        /// </summary>
        public PurchaseArrivalBp(string voucherTypeCode) : base(voucherTypeCode)
        {
        }

        /// <summary>
        /// 获取进货单的列表(订单列表和详情返回同一个ModelBean)或进货单的详情
        /// </summary>
        /// <param name="requestInfo">请求参数</param>
        /// <param name="responseInfos">返回的结果集</param>
        public void GetData(MiniProgramViewModelDataRequest requestInfo, List<MiniProgramViewModelDataResponse> responseInfos)
        {
            // Entry point: FindData loads the matching vouchers, then Convert pages and maps them.
            // Any exception is written to the log before it is thrown again to the caller.
            try
            {
                logMgr.Warn("GetData-BEGIN");
                if (responseInfos == null)
                {
                    responseInfos = new List<MiniProgramViewModelDataResponse>();
                }

                //根据请求参数获取对应的进货单数据
                IList enters = FindData(requestInfo);
                //转换
                if (enters != null && enters.Count > 0)
                {
                    // Results are appended, so entries already in the caller's list are kept ahead
                    // of this voucher type's entries.
                    responseInfos.AddRange(Convert(requestInfo, enters));
                }

                logMgr.Warn("GetData-END");
            }
            catch (Exception e)
            {
                logMgr.Error(e);
                throw e;
            }
        }

        /// <summary>
        /// 转化为小程序界面模型对象
        /// </summary>
        /// <param name="list">需要转化的查询列表</param>
        /// <returns>转化后的结果集</returns>
        public override List<MiniProgramViewModelDataResponse> Convert(MiniProgramViewModelDataRequest requestInfo, IList list)
        {
            List<PurchaseArrivalDTO> purchaseArrivalDTOs = new List<PurchaseArrivalDTO>();
            //分页查询
            if (requestInfo.PageInfo != null)
            {
                // PageIndex is used as a zero-based page number: with PageIndex 2 and PageSize 10,
                // 20 vouchers are skipped and the next 10 are taken. OfType drops any list item
                // that is not a PurchaseArrivalDTO before the skip is applied.
                int pageNu = requestInfo.PageInfo.PageIndex;
                int pageSize = requestInfo.PageInfo.PageSize;
                IEnumerable<PurchaseArrivalDTO> purchaseArrivalDTOList = new List<PurchaseArrivalDTO>();
                purchaseArrivalDTOList = list.OfType<PurchaseArrivalDTO>().Skip(pageNu * pageSize);
                if (purchaseArrivalDTOList == null || purchaseArrivalDTOList.Count() <= 0)
                {
                    // A page past the end gives null here, and the null check below turns it into
                    // an empty response list, not an error.
                    purchaseArrivalDTOs = null; //返回空数据
                }
                else
                {
                    purchaseArrivalDTOs = purchaseArrivalDTOList.Take(pageSize).ToList();
                }
            }
            else
            {
                // Without PageInfo every loaded voucher is mapped, so the full query result is
                // returned in one response.
                purchaseArrivalDTOs = list.OfType<PurchaseArrivalDTO>().ToList();
            }
            List<MiniProgramViewModelDataResponse> miniProgramViewModelDataResponses = new List<MiniProgramViewModelDataResponse>();
            if (purchaseArrivalDTOs != null && purchaseArrivalDTOs.Count > 0)
            {
                // IDs are collected once for the whole page so receive states come from a single
                // query and not one query per voucher. Distinct removes repeats before they reach
                // the SQL IN list.
                var ids = purchaseArrivalDTOs.Select(item => (item.ID).ToString()).Distinct().ToList();
                //获取执行状态
                Dictionary<string, Dictionary<string, object>> paramDicsValue = GetExecuteStates(ids);
                foreach (PurchaseArrivalDTO purchaseArrivalDTO in purchaseArrivalDTOs)
                {
                    // Every voucher shares the same state dictionary and looks up its own entry by
                    // ID string.
                    miniProgramViewModelDataResponses.Add(Convert(purchaseArrivalDTO, paramDicsValue));
                }
            }
            return miniProgramViewModelDataResponses;
        }

        /// <summary>
        /// 根据请求参数获取对应的进货单数据
        /// </summary>
        /// <param name="requestInfo">请求参数</param>
        /// <returns> 进货单列表</returns>
        public override IList FindData(MiniProgramViewModelDataRequest requestInfo)
        {
            logMgr.Warn("FindData-BEGIN");
            // The service receives only a WHERE fragment, so each filter below is a text clause
            // appended to the same builder.
            IPurchaseArrival service = ServiceFactory.getService<IPurchaseArrival>();
            StringBuilder stringBuilder = new StringBuilder();
            // The fragment always starts with 1 = 1 so that each later filter can begin with AND,
            // whichever filters apply. An empty IdPartners list means no partner restriction.
            // Otherwise the IDs are joined with commas into an IN list.
            if (IdPartners.Count == 0)
            {
                stringBuilder.AppendLine(" 1 = 1 ");
            }
            else
            {
                stringBuilder.AppendLine(" 1 = 1 AND PurchaseArrivalDTO.idpartner IN (" + string.Join(",", IdPartners) + ") ");
            }
            //时间范围
            if (!SCMSystem.IsNullOrEmpty(beginDateString))
            {
                // The date strings held by the class are inserted as they are, without quotes, so
                // they must already be valid SQL literals.
                stringBuilder.AppendLine(" AND PurchaseArrivalDTO.voucherdate >= " + beginDateString + " ");
            }
            if (!SCMSystem.IsNullOrEmpty(endDateString))
            {
                stringBuilder.AppendLine(" AND PurchaseArrivalDTO.voucherdate <= " + endDateString + " ");
            }

            // Request dates add bounds on top of the class's own date strings, so both ranges can
            // apply at once. A date that DateTime.TryParse rejects is skipped with no log entry
            // and no error. A parsed date is written back in quotes, using the current culture's
            // DateTime text.
            DateInfo dateInfo = requestInfo.DateInfo;
            if (dateInfo != null)
            {
                if (dateInfo.BeginDate != null && DateTime.TryParse(dateInfo.BeginDate,out DateTime temp))
                {
                    logMgr.Warn("FindData-RequestInfo-DateInfo-BeginDate:"+ dateInfo.BeginDate);
                    stringBuilder.AppendLine(string.Format(" AND PurchaseArrivalDTO.voucherdate >= '{0}' ",temp));
                }
                if (dateInfo.EndDate != null && DateTime.TryParse(dateInfo.EndDate, out DateTime temp1))
                {
                    logMgr.Warn("FindData-RequestInfo-DateInfo-EndDate:" + dateInfo.EndDate);
                    stringBuilder.AppendLine(string.Format(" AND PurchaseArrivalDTO.voucherdate <= '{0}' ",temp1));
                }
            }

            logMgr.Warn("FindData-RequestInfo-VoucherState:" + requestInfo.VoucherState);
            // VoucherState, ShipStatus and IdBusinessType filter only when they parse as integers.
            // The parsed number is what gets written, so non-numeric input simply adds no
            // condition.
            if (!string.IsNullOrEmpty(requestInfo.VoucherState) && int.TryParse(requestInfo.VoucherState,out int voucherState))
            {
                stringBuilder.AppendLine(string.Format(" AND PurchaseArrivalDTO.voucherState='{0}' " ,voucherState));
            }
            logMgr.Warn("FindData-RequestInfo-ShipStatus:" + requestInfo.ShipStatus);
            if (!string.IsNullOrEmpty(requestInfo.ShipStatus) && int.TryParse(requestInfo.ShipStatus,out int shipStatus))
            {
                stringBuilder.AppendLine(string.Format(" AND PurchaseArrivalDTO.ShipStatus='{0}' " ,shipStatus));
            }
            logMgr.Warn("FindData-RequestInfo-IdBusinessType:" + requestInfo.IdBusinessType);
            if (!string.IsNullOrEmpty(requestInfo.IdBusinessType) && int.TryParse(requestInfo.IdBusinessType,out int idBusinessType))
            {
                stringBuilder.AppendLine(string.Format(" AND PurchaseArrivalDTO.idbusinesstype='{0}' " , idBusinessType));
            }
            logMgr.Warn("FindData-RequestInfo-VoucherInStockState:" + requestInfo.VoucherInStockState);
            // Only the two codes checked below add a condition. Any other non-empty value is
            // logged and has no effect on the query.
            string voucherInStockState = requestInfo.VoucherInStockState;
            if (!string.IsNullOrEmpty(voucherInStockState))
            {
               
                // Matches vouchers that have at least one detail row whose totalInQuantity is null
                // or zero. A voucher with mixed rows can therefore match this branch and the next
                // one.
                if (voucherInStockState.Equals("201"))
                {
                    //单据入库状态：未入库
                    stringBuilder.AppendLine(@" AND PurchaseArrivalDTO.id in (
select pab.idPurchaseArrivalDTO
from PU_PurchaseArrival_b pab
where ISNULL(pab.totalInQuantity, 0) = 0)
                    ");
                }
                else if (voucherInStockState.Equals("257"))
                {
                    //单据入库状态：部分入库
                    stringBuilder.AppendLine(@" AND PurchaseArrivalDTO.id in (
select pab.idPurchaseArrivalDTO
from PU_PurchaseArrival_b pab
where ABS(ISNULL(pab.totalInQuantity, 0)) > 0)
                    ");
                }
            }

            // 深度搜索的按单号搜，直接赋值给单号
            // 为了代码兼容，requestInfo.SearchDetail = true
            if (requestInfo.SearchDetail || !string.IsNullOrEmpty(requestInfo.VoucherCode))
            {
                // The code is an exact match, not a pattern search. It passes through
                // Tools.SqlReplace before it is placed inside the quotes.
                stringBuilder.AppendLine(" AND PurchaseArrivalDTO.code = '" + Tools.SqlReplace(requestInfo.VoucherCode) + "' ");

            }
            // The list may be null or empty; GetData checks for both before calling Convert.
            IList l = service.FindList(stringBuilder.ToString());
            logMgr.Warn("FindData-END");
            return l;
        }

        

        /// <summary>
        /// 拿执行状态
        /// </summary>
        /// <param name="purchaseOrderIds"></param>
        /// <returns></returns>
        private Dictionary<string, Dictionary<string, object>> GetExecuteStates(List<string> purchaseOrderIds)
        {
            // The result is keyed by voucher ID as text. Each value holds up to four named columns
            // for ReceiveInfo.ConvertByDic to read.
            Dictionary<string, Dictionary<string, object>> keyValuePairs = new Dictionary<string, Dictionary<string, object>>();
            // The workbench service supplies a SQL subquery for these IDs. It is used below as a
            // derived table that is LEFT JOINed by ID.
            var purchaseReceiveExecSql = ServiceFactory.getService<IPurchaseArrivalWorkbenchService>().GetPurchaseReceiveStateSql(purchaseOrderIds);
            // Because of the LEFT JOIN, vouchers without a subquery row still return one row, with
            // null quantities and the first label of the CASE. Receive state codes 0 to 2 each map
            // to a label, and any other value maps to an empty label. Replacing double commas
            // collapses an empty ID between separators in the IN list.
            string executeSql = $@"
SELECT PurchaseArrivalDTO.ID
    , PurchaseArrivalDTO.Code
    --入库情况-总数量
    , purchaseReceiveExecSql.totalQuantityForReceive as totalQuantityForPurchaseReceive
    --入库情况-入库数量
    , purchaseReceiveExecSql.totalReceiveInQuantity as totalReceiveInQuantity
    --入库情况-未入库数量
    , purchaseReceiveExecSql.totalNoReceiveInQuantity as totalNoReceiveInQuantity
    --入库情况
    , (CASE WHEN purchaseReceiveExecSql.PurchaseArrivalReceiveState IS NULL THEN '未入库'
        WHEN purchaseReceiveExecSql.PurchaseArrivalReceiveState = 0 THEN '未入库'
        WHEN purchaseReceiveExecSql.PurchaseArrivalReceiveState = 1 THEN '部分入库'
        WHEN purchaseReceiveExecSql.PurchaseArrivalReceiveState = 2 THEN '已入库'
        ELSE ''
    END) AS ReceiveState

FROM PU_PurchaseArrival PurchaseArrivalDTO
    LEFT JOIN ({purchaseReceiveExecSql}) purchaseReceiveExecSql ON purchaseReceiveExecSql.ID = PurchaseArrivalDTO.ID
WHERE PurchaseArrivalDTO.ID IN ({string.Join(",", purchaseOrderIds).Replace(",,", ",")})
            ";
            // The query runs through the platform DB session. A null or empty table leaves the
            // dictionary empty, and AddExecuteResponse then skips the receive part for every
            // voucher.
            System.Data.DataTable dataTable = DBSessionFactory.getDBSession().findDataTable(executeSql);
            if (dataTable != null && dataTable.Rows != null && dataTable.Rows.Count > 0)
            {
                foreach (System.Data.DataRow dataRow in dataTable.Rows)
                {
                    Dictionary<string, object> keyValuePairs1 = new Dictionary<string, object>();
                    // Each column is copied only if the table has it, so a key that is absent in
                    // the inner dictionary means the column was not returned.
                    if (dataTable.Columns.Contains("totalQuantityForPurchaseReceive"))
                    {
                        keyValuePairs1.Add("totalQuantityForPurchaseReceive", dataRow["totalQuantityForPurchaseReceive"]);
                    }
                    if (dataTable.Columns.Contains("totalReceiveInQuantity"))
                    {
                        keyValuePairs1.Add("totalReceiveInQuantity", dataRow["totalReceiveInQuantity"]);
                    }
                    if (dataTable.Columns.Contains("totalNoReceiveInQuantity"))
                    {
                        keyValuePairs1.Add("totalNoReceiveInQuantity", dataRow["totalNoReceiveInQuantity"]);
                    }
                    if (dataTable.Columns.Contains("ReceiveState"))
                    {
                        keyValuePairs1.Add("ReceiveState", dataRow["ReceiveState"]);
                    }
              
                    // Dictionary.Add throws on a repeated key, so this relies on the query
                    // returning one row per voucher ID.
                    keyValuePairs.Add(dataRow["ID"].ToString(), keyValuePairs1);
                }
            }
            return keyValuePairs;
        }

        /// <summary>
        /// 转化为小程序界面模型对象
        /// </summary>
        /// <param name="purchaseArrivalDTO">需要转化的查询记录</param>
        /// <returns>转化后的结果</returns>
        private MiniProgramViewModelDataResponse Convert(PurchaseArrivalDTO purchaseArrivalDTO, Dictionary<string, Dictionary<string, object>> paramDicsValue)
        {
            // DiscountRate is held as a fraction and multiplied by this value for display: a rate
            // of 0.05 becomes 5 followed by a percent sign, with SCMFormat deciding the decimal
            // places.
            decimal hundredValue = 100;
            MiniProgramViewModelDataResponse miniProgramView = new MiniProgramViewModelDataResponse();
            if (purchaseArrivalDTO != null)
            {
                miniProgramView.Id = purchaseArrivalDTO.ID;                
                miniProgramView.VoucherTypeName = "进货单";
                miniProgramView.VoucherDate = SCMFormat.FormatDate(purchaseArrivalDTO.VoucherDate);

                // The state is looked up through the enum service. CurrentVoucherState keeps this
                // plain name, while VoucherStateName is later replaced in AddExecuteResponse by a
                // combined text.
                if (purchaseArrivalDTO.VoucherState != null && !string.IsNullOrEmpty(purchaseArrivalDTO.VoucherState.Id))
                {
                    EnumItem enumItemState = ServiceFactory.getService<IEnumService>().getEnumItem(purchaseArrivalDTO.VoucherState.Id);  //单据状态
                    if (enumItemState != null)
                    {
                        miniProgramView.VoucherStateName = enumItemState.Name;
                        //设置当前状态为审核状态
                        miniProgramView.CurrentVoucherState = enumItemState.Name;
                    }
                }
                miniProgramView.VoucherCode = purchaseArrivalDTO.Code;//单据号
                miniProgramView.LogisticsCode = purchaseArrivalDTO.TransDocNo; // 物流单号

                // The logistics company name is resolved only when an enum ID is present. If the
                // lookup finds nothing, the name is left null.
                if (purchaseArrivalDTO?.LogisticsCampany?.Id != null)
                {
                    EnumItem enumItemCompany = purchaseArrivalDTO?.LogisticsCampany == null ? null : SCMEnum.GetEnumValue(purchaseArrivalDTO?.LogisticsCampany?.Id);//物流公司
                    miniProgramView.LogisticsCampany = enumItemCompany?.Name;
                }
                
                // The partner is fetched by ID once per voucher, with the service's no-auth
                // lookup. A missing partner leaves code and name null.
                if (purchaseArrivalDTO?.Idpartner != null)
                {
                    IPartnerService service = ServiceFactory.getService<IPartnerService>();
                    PartnerDTO partner = service.FindByIdNoAuth(purchaseArrivalDTO.Idpartner);
                    miniProgramView.PartnerCode = partner?.Code;
                    miniProgramView.PartnerName = partner?.Name;
                }
                miniProgramView.DiscountAmount = SCMFormat.FormatAmount((purchaseArrivalDTO.DiscountRate ?? decimal.Zero) * hundredValue) + "%";
                miniProgramView.LinkMan = purchaseArrivalDTO.LinkMan;
                miniProgramView.LinkTelphone = purchaseArrivalDTO.LinkTelphone;
                miniProgramView.AcceptAddress = purchaseArrivalDTO.AcceptAddress;
                miniProgramView.Memo = purchaseArrivalDTO.Memo;
                //设置扩展动态属性
                ConvertDynamicHeader(purchaseArrivalDTO, miniProgramView);
                //设置退回发货状态
                SetReturnShipStatus(purchaseArrivalDTO, miniProgramView);
                // These totals are filled by ConvertDetail through ref parameters, one detail line
                // at a time, and are formatted for the header after the loop.
                decimal totalAmount = 0m;
                decimal totalTaxAmount = 0m;
                // The three flags are OR-ed across all detail lines: one line with a true value is
                // enough for the voucher flag.
                bool voucherExecuted = false;
                bool hasDetailFromPurchaseReceive = false;
                bool hasUpperSource = false;

                //设置进货单的操作状态
                OtherResponse otherResponse = new OtherResponse();

                if (purchaseArrivalDTO.Details != null && purchaseArrivalDTO.Details.Count > 0)
                {
                    if (miniProgramView.MiniProgramViewModelDetailResponses == null)
                    {
                        miniProgramView.MiniProgramViewModelDetailResponses = new List<MiniProgramViewModelDetailResponse>();
                    }
                    foreach (PurchaseArrivalDetailDTO detailDTO in purchaseArrivalDTO.Details)
                    {
                        // Each line response carries its own dynamic flags, which are read back
                        // just below to build the voucher-level flags.
                        MiniProgramViewModelDetailResponse miniProgramViewModelDetailResponse = ConvertDetail(detailDTO, ref totalAmount, ref totalTaxAmount);
                        miniProgramView.MiniProgramViewModelDetailResponses.Add(miniProgramViewModelDetailResponse);

                        object detailHasExecuted = GetDynamicFieldValue(miniProgramViewModelDetailResponse, "detailHasExecuted");
                        // The stored value is a bool, so ToString gives text that bool.Parse reads
                        // back. Once a flag is true, later lines are no longer checked for it.
                        if (!voucherExecuted && detailHasExecuted != null && bool.Parse(detailHasExecuted.ToString()))
                        {
                            voucherExecuted = true;
                        }
                        object detailSourceFromPurchaseReceive = GetDynamicFieldValue(miniProgramViewModelDetailResponse, "detailSourceFromPurchaseReceive");
                        if (!hasDetailFromPurchaseReceive && detailSourceFromPurchaseReceive != null && bool.Parse(detailSourceFromPurchaseReceive.ToString()))
                        {
                            hasDetailFromPurchaseReceive = true;
                        }

                        // 判断表体是否有上游单据
                        object hasUpperSourceValue = GetDynamicFieldValue(miniProgramViewModelDetailResponse, "hasUpperSource");
                        if (!hasUpperSource && hasUpperSourceValue != null && bool.Parse(hasUpperSourceValue.ToString()))
                        {
                            hasUpperSource = true;
                        }
                    }
                }
                // The flags are written even for a voucher with no detail lines, in which case all
                // three are false.
                SetDynamicFieldValue(miniProgramView, "voucherExecuted", voucherExecuted);
                SetDynamicFieldValue(miniProgramView, "hasDetailFromPurchaseReceive", hasDetailFromPurchaseReceive);
                SetDynamicFieldValue(miniProgramView, "hasUpperSource", hasUpperSource);

                // This copy is taken before AddExecuteResponse overwrites VoucherStateName, so
                // OtherResponse keeps the single audit state name.
                otherResponse.VoucherStateName = miniProgramView.VoucherStateName;
                miniProgramView.OtherResponse = otherResponse;
                //设置执行状态
                AddExecuteResponse(miniProgramView, purchaseArrivalDTO, paramDicsValue);
                // The header amount and tax are sums of the already rounded line amounts, not of
                // the raw line values.
                miniProgramView.Amount = SCMFormat.FormatAmount(totalAmount).ToString();
                miniProgramView.TaxAmount = SCMFormat.FormatAmount(totalTaxAmount).ToString();
            }
            return miniProgramView;
        }


        /// <summary>
        /// 设置发货状态
        /// </summary>
        /// <param name="purchaseArrivalDTO"></param>
        /// <param name="miniProgramViewModelDataResponse"></param>
        private void SetReturnShipStatus(PurchaseArrivalDTO purchaseArrivalDTO, MiniProgramViewModelDataResponse miniProgramViewModelDataResponse)
        {
            if (miniProgramViewModelDataResponse != null)
            {
                // Keys and values are parallel ArrayLists. They are created when missing and
                // always added to together, so an index in one matches the same index in the
                // other.
                if (miniProgramViewModelDataResponse.DynamicPropertyKeys == null)
                {
                    miniProgramViewModelDataResponse.DynamicPropertyKeys = new ArrayList();
                }
                if (miniProgramViewModelDataResponse.DynamicPropertyValues == null)
                {
                    miniProgramViewModelDataResponse.DynamicPropertyValues = new ArrayList();
                }

                // ShipStatus is added only when the voucher has a ship status ID. Otherwise
                // neither list grows.
                if (!SCMSystem.IsNullOrEmpty(purchaseArrivalDTO?.ShipStatus?.Id))
                {
                    miniProgramViewModelDataResponse.DynamicPropertyKeys.Add("ShipStatus");
                    EnumItem enumItemShipStatus = SCMEnum.GetEnumValue(purchaseArrivalDTO?.ShipStatus?.Id);    //发货状态
                    // The platform enum is copied into the mini-program's own EnumItem type. If
                    // the lookup returns null, the fields stay null and position becomes 0.
                    Lanmeria.T.MiniProgram.Model.EnumItem enumItemStatus = new Lanmeria.T.MiniProgram.Model.EnumItem { id = enumItemShipStatus?.Id, code = enumItemShipStatus?.Code, name = enumItemShipStatus?.Name, position = enumItemShipStatus == null ? 0 : enumItemShipStatus.Position };

                    miniProgramViewModelDataResponse.DynamicPropertyValues.Add(enumItemStatus);
                }
            }
        }

        /// <summary>
        /// 组装执行链
        /// </summary>
        /// <param name="viewModelDataResponse"></param>
        /// <param name="purchaseArrivalDTO"></param>
        /// <param name="keyValuePairs"></param>
        private void AddExecuteResponse(MiniProgramViewModelDataResponse viewModelDataResponse, PurchaseArrivalDTO purchaseArrivalDTO, Dictionary<string, Dictionary<string, object>> keyValuePairs)
        {
            // Builds one execute-state entry for the voucher from its audit state, ship status
            // and, when present, its receive figures. It also rewrites VoucherStateName to the
            // combined state text.
            ExecuteResponse executeResponse = new ExecuteResponse();
            executeResponse.VoucherCode = purchaseArrivalDTO.Code;
            executeResponse.VoucherDate = SCMFormat.FormatDate(purchaseArrivalDTO.VoucherDate);
            executeResponse.ExecuteStateResponses = new List<ExecuteStateResponse>();
            PurchaseArrivalExecuteInfo executeStateResponse = new PurchaseArrivalExecuteInfo();

            //进货单单据状态
            AuditInfo auditInfo = new AuditInfo();
            auditInfo.AuditHeaderInfos = new List<AuditHeaderInfo>();
            auditInfo.AuditDetailInfos = new List<AuditDetailInfo>();
            // VoucherState is read here without a null check, so this step needs the voucher to
            // have a state object.
            AuditHeaderInfo auditHeaderInfo = new AuditHeaderInfo
            {
                AuditStatus = ConvertVoucherAuditState(purchaseArrivalDTO.VoucherState.Id)//转换单据状态
            };

            AuditDetailInfo auditDetailInfo = new AuditDetailInfo();
            // DateTime.MinValue counts as not audited, and the detail info is then left without an
            // audit date.
            if (purchaseArrivalDTO.AuditedDate != DateTime.MinValue)
            {
                auditDetailInfo.AuditDate = SCMFormat.FormatDate(purchaseArrivalDTO.AuditedDate);
            }
            auditInfo.AuditHeaderInfos.Add(auditHeaderInfo);
            auditInfo.AuditDetailInfos.Add(auditDetailInfo);
            executeStateResponse.AuditInfo = auditInfo;

            //发货状态
            ShipStatusInfo shipStatusInfo = new ShipStatusInfo();
            shipStatusInfo.ShipStatusHeaderInfos = new List<ShipStatusHeaderInfo>();
            ShipStatusHeaderInfo shipStatusHeaderInfo = new ShipStatusHeaderInfo
            {
                ShipStatus = ConvertVoucherShipStatus(purchaseArrivalDTO.ShipStatus?.Id)//转换单据发货状态
            };
            shipStatusInfo.ShipStatusHeaderInfos.Add(shipStatusHeaderInfo);
            // The converted ship status text is kept so it can become part of the combined state
            // name below.
            var po = shipStatusHeaderInfo.ShipStatus;
            executeStateResponse.ShipStatusInfo = shipStatusInfo;

            // A voucher with no row in the state dictionary still gets audit and ship status info.
            // Only the combined name and the receive info are skipped.
            if (purchaseArrivalDTO.ID != null && keyValuePairs.ContainsKey(purchaseArrivalDTO.ID.ToString()))
            {
                var keyValuePairs1 = keyValuePairs[purchaseArrivalDTO.ID.ToString()];
                if (keyValuePairs1 != null)
                {

                    List<string> voucherStateNames = new List<string>();
                    voucherStateNames.Add(viewModelDataResponse.VoucherStateName);
                    voucherStateNames.Add(po);
                    // Receive info and its state name are added only when
                    // SCMOption.HasPUProcessMerge is false. Otherwise the combined name has only
                    // the audit and ship parts.
                    if (!SCMOption.HasPUProcessMerge())
                    {
                        ReceiveInfo receiveInfo = new ReceiveInfo();
                        var receiveStateName = receiveInfo.ConvertByDic(keyValuePairs1);
                        executeStateResponse.ReceiveInfo = receiveInfo;
                        voucherStateNames.Add(receiveStateName);
                    }
                
                    //设置单据状态名称
                    viewModelDataResponse.VoucherStateName = string.Join(" ", voucherStateNames).Trim();
                }

            }

            executeResponse.ExecuteStateResponses.Add(executeStateResponse);

            viewModelDataResponse.ExecuteResponse = executeResponse;
        }


        /// <summary>
        /// 转化为小程序界面模型表体对象
        /// </summary>  
        /// <param name="detailDTO">需要转化的查询表体记录</param>
        /// <param name="totalAmount">表体行总金额</param>
        /// <param name="totalTaxAmount">表体行总税额</param>
        /// <returns>转化后的结果</returns>
        private MiniProgramViewModelDetailResponse ConvertDetail(PurchaseArrivalDetailDTO detailDTO, ref decimal totalAmount, ref decimal totalTaxAmount)
        {
            // A null detail gives an empty response object and leaves both totals unchanged.
            MiniProgramViewModelDetailResponse miniProgramViewModelDetailResponse = new MiniProgramViewModelDetailResponse();
            if (detailDTO != null)
            {
                miniProgramViewModelDetailResponse.Id = detailDTO.ID;
                miniProgramViewModelDetailResponse.InventoryBarCode = detailDTO.InventoryBarCode;
                // 存货
                if (detailDTO.Inventory != null)
                {
                  
                    // The display name puts the inventory code in brackets before the name. The
                    // code and name are also stored separately.
                    miniProgramViewModelDetailResponse.InventoryCodeName = "【" + detailDTO.Inventory.Code + "】" + detailDTO.Inventory.Name;
                    miniProgramViewModelDetailResponse.InventoryCode = detailDTO.Inventory.Code;
                    miniProgramViewModelDetailResponse.InventoryName = detailDTO.Inventory.Name;

                    miniProgramViewModelDetailResponse.InventorySpecification = detailDTO.Inventory.Specification;
                    miniProgramViewModelDetailResponse.InventoryImageFile = detailDTO.Inventory.ImageFile;
                    miniProgramViewModelDetailResponse.InventoryDefaultImageUrl = GetInventoryDefaultImageUrl(detailDTO.Inventory.ImageFile);

                }
                // The formatted quantity has the unit name appended directly, so Unit must be set
                // on every line that reaches here.
                miniProgramViewModelDetailResponse.Quantity = SCMFormat.FormatQuantityIsControlQuantityValidDecimal(detailDTO.Quantity ?? decimal.Zero).ToString() + detailDTO.Unit.Name;
                // Free items 0 to 9 are copied as text from the detail's dynamic fields. A missing
                // field stays null and does not become an empty string.
                miniProgramViewModelDetailResponse.Freeitem0 = detailDTO.GetDynamicFieldValue("freeitem0") == null ? null : detailDTO.GetDynamicFieldValue("freeitem0").ToString();
                miniProgramViewModelDetailResponse.Freeitem1 = detailDTO.GetDynamicFieldValue("freeitem1") == null ? null : detailDTO.GetDynamicFieldValue("freeitem1").ToString();
                miniProgramViewModelDetailResponse.Freeitem2 = detailDTO.GetDynamicFieldValue("freeitem2") == null ? null : detailDTO.GetDynamicFieldValue("freeitem2").ToString();
                miniProgramViewModelDetailResponse.Freeitem3 = detailDTO.GetDynamicFieldValue("freeitem3") == null ? null : detailDTO.GetDynamicFieldValue("freeitem3").ToString();
                miniProgramViewModelDetailResponse.Freeitem4 = detailDTO.GetDynamicFieldValue("freeitem4") == null ? null : detailDTO.GetDynamicFieldValue("freeitem4").ToString();
                miniProgramViewModelDetailResponse.Freeitem5 = detailDTO.GetDynamicFieldValue("freeitem5") == null ? null : detailDTO.GetDynamicFieldValue("freeitem5").ToString();
                miniProgramViewModelDetailResponse.Freeitem6 = detailDTO.GetDynamicFieldValue("freeitem6") == null ? null : detailDTO.GetDynamicFieldValue("freeitem6").ToString();
                miniProgramViewModelDetailResponse.Freeitem7 = detailDTO.GetDynamicFieldValue("freeitem7") == null ? null : detailDTO.GetDynamicFieldValue("freeitem7").ToString();
                miniProgramViewModelDetailResponse.Freeitem8 = detailDTO.GetDynamicFieldValue("freeitem8") == null ? null : detailDTO.GetDynamicFieldValue("freeitem8").ToString();
                miniProgramViewModelDetailResponse.Freeitem9 = detailDTO.GetDynamicFieldValue("freeitem9") == null ? null : detailDTO.GetDynamicFieldValue("freeitem9").ToString();

                // Prices are the original-currency discount price and tax price, while amounts
                // fall back to zero when null.
                miniProgramViewModelDetailResponse.Price = SCMFormat.FormatPriceIsControlPriceValidDecimal(detailDTO.OrigDiscountPrice);
                miniProgramViewModelDetailResponse.TaxPrice = SCMFormat.FormatPriceIsControlPriceValidDecimal(detailDTO.OrigTaxPrice);
                miniProgramViewModelDetailResponse.Amount = SCMFormat.FormatAmount(detailDTO.OrigDiscountAmount ?? decimal.Zero).ToString();
                miniProgramViewModelDetailResponse.TaxAmount = SCMFormat.FormatAmount(detailDTO.OrigTaxAmount ?? decimal.Zero).ToString();

                // The totals parse back the formatted amount strings, so each line adds its
                // rounded value to the header totals.
                totalAmount += decimal.Parse(miniProgramViewModelDetailResponse.Amount);
                totalTaxAmount += decimal.Parse(miniProgramViewModelDetailResponse.TaxAmount);
                //未到货数量(待到货数量)
                miniProgramViewModelDetailResponse.NoDeliveryQuantity = SCMFormat.FormatQuantityIsControlQuantityValidDecimal((detailDTO?.Quantity ?? decimal.Zero) - (detailDTO?.TotalInQuantity ?? decimal.Zero)).ToStr();
                ConvertDynamicDetail(detailDTO, miniProgramViewModelDetailResponse);

                //设置表体是是否执行
                SetDynamicFieldValue(miniProgramViewModelDetailResponse, "detailHasExecuted", DetailHasExecuted(detailDTO));
                // A source voucher type whose text is 8 marks the line as coming from that source.
                // Any non-null source type, including 8, sets hasUpperSource.
                SetDynamicFieldValue(miniProgramViewModelDetailResponse, "detailSourceFromPurchaseReceive", detailDTO.IdsourceVoucherType != null && detailDTO.IdsourceVoucherType.ToString() == "8");

                // 判断表体是否有上游单据
                SetDynamicFieldValue(miniProgramViewModelDetailResponse, "hasUpperSource", detailDTO.IdsourceVoucherType != null);
            }
            return miniProgramViewModelDetailResponse;
        }


        /// <summary>
        /// 判断表体是否执行
        /// </summary>
        /// <param name="detailDTO"></param>
        /// <returns></returns>
        private bool DetailHasExecuted(PurchaseArrivalDetailDTO detailDTO)
        {
            // The checks run in order and the first non-zero figure makes the line executed:
            // invoice quantities, then payment request amounts, then return quantities, then
            // reduce quantities. Each pair is checked in both units or currencies.
            bool result = false;
            var idSourceVoucherType = detailDTO.IdsourceVoucherType;
            if (decimal.Zero != (detailDTO.TotalInvoiceQuantity ?? decimal.Zero) || decimal.Zero != (detailDTO.TotalInvoiceQuantity2 ?? decimal.Zero))
            {
                result = true;
            }
            else if (decimal.Zero != (detailDTO.OrigPayReqAmount ?? decimal.Zero) || decimal.Zero != (detailDTO.PayReqAmount ?? decimal.Zero))
            {
                result = true;
            }
            else if (decimal.Zero != (detailDTO.TotalReturnQuantity ?? decimal.Zero) || decimal.Zero != (detailDTO.TotalReturnQuantity2 ?? decimal.Zero))
            {
                result = true;
            }
            else if (decimal.Zero != (detailDTO.TotalReduceQuantity ?? decimal.Zero) || decimal.Zero != (detailDTO.TotalReduceQuantity2 ?? decimal.Zero))
            {
                result = true;
            }
            else if (idSourceVoucherType != null && !idSourceVoucherType.ToString().Equals("8")|| idSourceVoucherType == null)
            {
                
                // Inbound quantity counts only when the source type is absent or not 8. A line
                // with source type 8, TotalInQuantity 5 and every other figure zero is not
                // executed, while the same line with no source type is.
                if (decimal.Zero != (detailDTO.TotalInQuantity ?? decimal.Zero) || decimal.Zero != (detailDTO.TotalInQuantity2 ?? decimal.Zero))
                {
                    result = true;
                }
            }
            return result;
        }
    }
}
