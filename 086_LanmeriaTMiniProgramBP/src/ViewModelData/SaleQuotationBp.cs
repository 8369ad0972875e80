/*
 * Reads sales quotation vouchers through ISaleQuotationService and turns them into
 * MiniProgramViewModelDataResponse objects for a mini program view; it also reads and writes a
 * quotation's customer memo. GetData calls FindData, which builds a text condition from partner
 * ids, date ranges, voucher state and voucher code and passes it to FindList. The public Convert
 * then pages that list and maps each SaleQuotationDTO through the private Convert, which calls
 * ConvertDetail for each line and rolls line flags up into header flags. IsVoucherCanUpdate
 * reports whether the service's update validation passes, and the two memo methods work directly
 * on the SA_SaleQuotation table with SQL parameters.
 */
using Lanmeria.T.MiniProgram.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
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
using Ufida.T.EAP.Logging;
using Ufida.T.SA.DTO;
using Ufida.T.SA.Interface;
using Ufida.T.SCM.Base;
using Ufida.T.SCM.DTO;
namespace Lanmeria.T.MiniProgram.BP.ViewModelData
{
    /// <summary>
    /// 销售报价单
    /// </summary>
    public class SaleQuotationBp : ViewModelDataBP
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SaleQuotationBp() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="voucherTypeCode"></param>
        public SaleQuotationBp(string voucherTypeCode) : base(voucherTypeCode)
        {
        }
        /// <summary>
        /// Logger shared by every method here; progress messages go out at Warn level and caught
        /// exceptions at Error.
        /// </summary>
        ILog logMgr = LogManager.GetLogger("miniProgramForLogistics.log", "SaleQuotationBp");

        /// <summary>
        /// 根据条件查询单据,返回给视图
        /// </summary>
        /// <param name="requestInfo">请求查询实体</param>
        /// <param name="responseInfos"></param>
        public void GetData(MiniProgramViewModelDataRequest requestInfo, List<MiniProgramViewModelDataResponse> responseInfos)
        {
            // Any exception from the query or the mapping is logged and then thrown again, so
            // callers still see the failure.
            try
            {
                logMgr.Warn("GetData-BEGIN");
                // When responseInfos is null, a new list is created here, so the calls below have
                // a list to add to.
                if (responseInfos == null)
                {
                    responseInfos = new List<MiniProgramViewModelDataResponse>();
                }
                // FindData returns the full match list; paging is applied afterwards in Convert,
                // not in the query.
                IList list = FindData(requestInfo);
                if (list != null && list.Count > 0)
                {
                    // Results are appended, so anything already in the caller's list stays in
                    // front of them.
                    responseInfos.AddRange(Convert(requestInfo, list));
                }
                logMgr.Warn("GetData-END");
            }
            catch (Exception ex)
            {
                logMgr.Error(ex);
                throw ex;
            }
        }

        /// <summary>
        /// 对象转换
        /// </summary>
        /// <param name="requestInfo"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public override List<MiniProgramViewModelDataResponse> Convert(MiniProgramViewModelDataRequest requestInfo, IList list)
        {
            // Non-SaleQuotationDTO items are dropped by OfType in both branches below.
            IList newList = new List<SaleQuotationDTO>();
            if (requestInfo.PageInfo != null)
            {
                int pageIndex = requestInfo.PageInfo.PageIndex;
                int pageSize = requestInfo.PageInfo.PageSize;
                IEnumerable<SaleQuotationDTO> tempList = new List<SaleQuotationDTO>();
                // pageIndex is zero-based: with pageIndex 2 and pageSize 10, the first 20
                // quotations are skipped and items 20 to 29 are kept by the Take below.
                tempList = list.OfType<SaleQuotationDTO>().Skip(pageIndex * pageSize);
                // A page past the end leaves nothing after Skip; newList is then set to null,
                // which produces an empty response list rather than an error.
                if (tempList == null || tempList.Count() <= 0)
                {
                    newList = null;
                }
                else
                {
                    newList = tempList.Take(pageSize).ToList();
                }

            }
            else
            {
                // Without PageInfo, every quotation found is converted.
                newList = list.OfType<SaleQuotationDTO>().ToList();
            }
            List<MiniProgramViewModelDataResponse> responseInfos = new List<MiniProgramViewModelDataResponse>();
            if (newList != null && newList.Count > 0)
            {
                foreach (var item in newList)
                {
                    // Each DTO goes through the private single-voucher Convert overload, which
                    // also fills the detail lines.
                    responseInfos.Add(Convert(item as SaleQuotationDTO));
                }
            }
            return responseInfos;
        }

        /// <summary>
        /// 查询单据
        /// </summary>
        /// <param name="requestInfo">请求查询实体</param>
        /// <returns></returns>
        public override IList FindData(MiniProgramViewModelDataRequest requestInfo)
        {
            logMgr.Warn("FindData-BEGIN");
            // The condition built below is passed as text to FindList, with columns prefixed by
            // the DTO type name, SaleQuotationDTO.
            ISaleQuotationService service = ServiceFactory.getService<ISaleQuotationService>();
            StringBuilder condition = new StringBuilder();
            // Starting with " 1 = 1 " lets every later clause begin with AND. With IdPartners
            // holding 3 and 7, the customer clause reads "SaleQuotationDTO.idcustomer IN (3,7)";
            // with none, no customer filter is applied.
            if (IdPartners.Count == 0)
                condition.AppendLine(" 1 = 1 ");
            else
                condition.AppendLine(" 1 = 1 AND " + typeof(SaleQuotationDTO).Name + ".idcustomer IN (" + string.Join(",", IdPartners) + ") ");
            // beginDateString and endDateString are inserted as they stand; the request's DateInfo
            // below can add a second, separate pair of bounds, and all bounds apply together.
            if (!SCMSystem.IsNullOrEmpty(beginDateString))
                condition.AppendLine(" AND " + typeof(SaleQuotationDTO).Name + ".voucherdate >= " + beginDateString + " ");
            if (!SCMSystem.IsNullOrEmpty(endDateString))
                condition.AppendLine(" AND " + typeof(SaleQuotationDTO).Name + ".voucherdate <= " + endDateString + " ");
            var dateInfo = requestInfo.DateInfo;
            if (dateInfo != null)
            {
                if (dateInfo.BeginDate != null)
                {
                    DateTime setBeginDate;
                    // A BeginDate that DateTime.TryParse rejects is skipped without error, so the
                    // query runs with no lower bound from the request.
                    if (DateTime.TryParse(dateInfo.BeginDate, out setBeginDate))
                    {
                        logMgr.Warn("FindData-RequestInfo-DateInfo-BeginDate:" + dateInfo.BeginDate);
                        condition.AppendLine(string.Format(" AND " + typeof(SaleQuotationDTO).Name + ".voucherdate >= '{0}' ", setBeginDate));
                    }
                }
                if (dateInfo.EndDate != null)
                {
                    DateTime setEndDate;
                    // As with BeginDate, an EndDate that cannot be parsed adds no upper bound.
                    if (DateTime.TryParse(dateInfo.EndDate, out setEndDate))
                    {
                        logMgr.Warn("FindData-RequestInfo-DateInfo-EndDate:" + dateInfo.EndDate);
                        condition.AppendLine(string.Format(" AND " + typeof(SaleQuotationDTO).Name + ".voucherdate <= '{0}' ", setEndDate));
                    }
                }
            }
            logMgr.Warn("FindData-RequestInfo-VoucherState:" + requestInfo.VoucherState);
            int _voucherState;
            // VoucherState is only used when it parses as an int; any other text means no state
            // filter.
            if (!string.IsNullOrEmpty(requestInfo.VoucherState) && int.TryParse(requestInfo.VoucherState, out _voucherState))
            {
                condition.AppendLine(string.Format(" AND " + typeof(SaleQuotationDTO).Name + ".voucherState='{0}' ", _voucherState));
            }
            // The code clause is added whenever SearchDetail is set, even if VoucherCode is empty;
            // otherwise it is added only when a code is given.
            if (requestInfo.SearchDetail || !string.IsNullOrEmpty(requestInfo.VoucherCode))
            {
                condition.AppendLine(" AND " + typeof(SaleQuotationDTO).Name + ".code = '" + Tools.SqlReplace(requestInfo.VoucherCode) + "' ");
            }
            IList list = service.FindList(condition.ToString());
            logMgr.Warn("FindData-END");
            return list;
        }

        /// <summary>
        /// 编辑检查
        /// </summary>
        /// <param name="vouchercode"></param>
        /// <returns></returns>
        public bool IsVoucherCanUpdate(string vouchercode)
        {
            // Looks the voucher up by code and validates only the first match; no match returns
            // false.
            var service = ServiceFactory.getService() as ISaleQuotationService;
            IList voucherlist = service.FindList("code='" + Tools.SqlReplace(vouchercode) + "'");
            if (voucherlist.Count > 0)
            {
                bool result = true;
                try
                {
                    SaleQuotationDTO saleQuotationDTO = voucherlist[0] as SaleQuotationDTO;
                    // ValidateUpdate signals refusal by throwing, so any exception is turned into
                    // a false result.
                    service.ValidateUpdate(saleQuotationDTO);

                }
                catch (Exception ex)
                {
                    result = false;
                }
                return result;
            }
            return false;
        }

        /// <summary>
        /// 转成 MiniProgramViewModelDataResponse
        /// </summary>
        /// <param name="saleQuotationDTO"></param>
        /// <returns></returns>
        private MiniProgramViewModelDataResponse Convert(SaleQuotationDTO saleQuotationDTO)
        {
            // Used to show DiscountRate as a percentage: a rate of 0.15 becomes 15, which is then
            // formatted and given a "%" suffix.
            int hundredNumber = 100;
            MiniProgramViewModelDataResponse response = new MiniProgramViewModelDataResponse();
            if (saleQuotationDTO != null)
            {
                response.Id = saleQuotationDTO.ID;
                response.VoucherTypeName = "报价单";
                response.VoucherDate = SCMFormat.FormatDate(saleQuotationDTO.VoucherDate);
                // The state name is looked up through IEnumService by the state id; if the id is
                // empty or no enum item is found, both state name fields stay unset.
                if (saleQuotationDTO.VoucherState != null && !string.IsNullOrEmpty(saleQuotationDTO.VoucherState.Id))
                {
                    var enumItem = ServiceFactory.getService<IEnumService>().getEnumItem(saleQuotationDTO.VoucherState.Id);
                    if (enumItem != null)
                    {
                        response.VoucherStateName = enumItem.Name;
                        response.CurrentVoucherState = enumItem.Name;
                    }
                }
                response.VoucherCode = saleQuotationDTO.Code;
                // Missing amounts are shown as 0 rather than left empty.
                response.Amount = SCMFormat.FormatAmount(saleQuotationDTO.OrigAmount ?? 0.0m).ToString();
                response.TaxAmount = SCMFormat.FormatAmount(saleQuotationDTO.OrigTaxAmount ?? 0.0m).ToString();
                response.DiscountAmount = SCMFormat.FormatAmount((saleQuotationDTO.DiscountRate ?? 0.0m) * hundredNumber).ToString() + "%";
                if (saleQuotationDTO != null && saleQuotationDTO.Idcustomer != null)
                {
                    IEntityFindService<PartnerDTO> findservice = ServiceFactory.getService<IPartnerService>();
                    // Partner lookup uses FindByIdNoAuth; if no partner comes back, PartnerCode
                    // and PartnerName stay null.
                    var partner = findservice.FindByIdNoAuth(saleQuotationDTO.Idcustomer);
                    response.PartnerCode = partner?.Code;
                    response.PartnerName = partner?.Name;
                }
                response.CustomerMemo = ViewModelDataBP.TrimCustomerMemo(saleQuotationDTO.CustomerMemo);
                // Dynamic header fields are copied before the flags below are set, so
                // voucherExecuted and hasUpperSource are written afterwards.
                ConvertDynamicHeader(saleQuotationDTO, response);
                bool voucherExecuted = false;  //单据是否已有下游单据
                bool hasUpperSource = false; //是否有上游单据
                var otherResponse = new OtherResponse();
                if (saleQuotationDTO.SaleQuotationDetails != null && saleQuotationDTO.SaleQuotationDetails.Count > 0)
                {
                    if (response.MiniProgramViewModelDetailResponses == null)
                    {
                        response.MiniProgramViewModelDetailResponses = new List<MiniProgramViewModelDetailResponse>();
                    }
                    // Each line is converted first, then its dynamic flags are read back; once a
                    // header flag is true, the short-circuit skips bool.Parse for later lines.
                    foreach (var item in saleQuotationDTO.SaleQuotationDetails)
                    {
                        MiniProgramViewModelDetailResponse detailResponse = ConvertDetail(item);
                        response.MiniProgramViewModelDetailResponses.Add(detailResponse);
                        //处理头部是否已经执行多出来的代码
                        var detailHasExecuted = GetDynamicFieldValue(detailResponse, "detailHasExecuted");
                        if (!voucherExecuted && detailHasExecuted != null && bool.Parse(detailHasExecuted.ToString()))
                        {
                            voucherExecuted = true;
                        }
                        //处理头部是否有上游单据多出来的代码
                        var detailHasUpperSource = GetDynamicFieldValue(detailResponse, "hasUpperSource");
                        if (!hasUpperSource && detailHasUpperSource != null && bool.Parse(detailHasUpperSource.ToString()))
                        {
                            hasUpperSource = true;
                        }
                    }
                }
                // Both header flags are always written, as false when there are no detail lines.
                SetDynamicFieldValue(response, "voucherExecuted", voucherExecuted);
                SetDynamicFieldValue(response, "hasUpperSource", hasUpperSource);
                // OtherResponse carries a copy of the state name that was resolved above.
                otherResponse.VoucherStateName = response.VoucherStateName;
                response.OtherResponse = otherResponse;
            }
            return response;
        }

        /// <summary>
        /// Maps one quotation line to a detail response, formatting prices, amounts and quantity,
        /// and setting the detailHasExecuted and hasUpperSource dynamic fields that Convert rolls
        /// up into the header.
        /// </summary>
        private MiniProgramViewModelDetailResponse ConvertDetail(SaleQuotationDetailDTO detailDTO)
        {
            MiniProgramViewModelDetailResponse detailResponse = new MiniProgramViewModelDetailResponse();
            if (detailDTO != null)
            {
                detailResponse.Id = detailDTO.ID;
                detailResponse.InventoryBarCode = detailDTO.InventoryBarCode;
                if (detailDTO.Inventory != null)
                {
                    // For inventory code A01 named Pen, the combined label is "【A01】Pen".
                    detailResponse.InventoryCodeName = "【" + detailDTO.Inventory.Code + "】" + detailDTO.Inventory.Name;
                    detailResponse.InventoryCode = detailDTO.Inventory.Code;
                    detailResponse.InventoryName = detailDTO.Inventory.Name;
                    detailResponse.InventorySpecification = detailDTO.Inventory.Specification;
                    detailResponse.InventoryImageFile = detailDTO.Inventory.ImageFile;
                    detailResponse.InventoryDefaultImageUrl = GetInventoryDefaultImageUrl(detailDTO.Inventory.ImageFile);
                }
                // Quantity text is the formatted number followed by the unit name, or by nothing
                // when the line has no unit; a null quantity shows as 0.
                detailResponse.Quantity = SCMFormat.FormatQuantityIsControlQuantityValidDecimal(detailDTO.Quantity ?? 0.0m).ToString() + (detailDTO.Unit == null ? "" : detailDTO.Unit.Name);
                // Free items 0 to 9 are copied as strings; a missing dynamic value stays null
                // instead of becoming text.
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

                // Price takes the discounted original-currency price, while Amount below takes the
                // discounted original-currency amount.
                detailResponse.Price = SCMFormat.FormatPriceIsControlPriceValidDecimal(detailDTO.OrigDiscountPrice);
                detailResponse.TaxPrice = SCMFormat.FormatPriceIsControlPriceValidDecimal(detailDTO.OrigTaxPrice);
                detailResponse.Amount = SCMFormat.FormatAmount(detailDTO.OrigDiscountAmount ?? 0.0m).ToString();
                detailResponse.TaxAmount = SCMFormat.FormatAmount(detailDTO.OrigTaxAmount ?? 0.0m).ToString();
                detailResponse.DetailMemo = detailDTO.DetailMemo.ToStr(null);
                // Dynamic detail fields are copied before the two flags are set.
                ConvertDynamicDetail(detailDTO, detailResponse);
                // A line counts as executed when SaleOrderIssueQuantity is set and not 0. Convert rolls
                // this up into the header voucherExecuted flag.
                SetDynamicFieldValue(detailResponse, "detailHasExecuted", (detailDTO?.SaleOrderIssueQuantity ?? 0) != 0);
                // A line counts as having an upstream voucher whenever IdsourceVoucherType is set.
                SetDynamicFieldValue(detailResponse, "hasUpperSource", detailDTO.IdsourceVoucherType != null);
            }
            return detailResponse;
        }

        /// <summary>
        /// 回写备注信息
        /// </summary>
        /// <param name="voucherCode"></param>
        /// <param name="commentText"></param>
        public void UpdateBackCustomerMemo(string voucherCode, string commentText)
        {
            // An empty or null code does nothing at all.
            if (!string.IsNullOrEmpty(voucherCode))
            {
                var bill = ServiceFactory.getService() as ISaleQuotationService;
                IList list = bill.FindList("code='" + Tools.SqlReplace(voucherCode) + "'");
                // Only the first voucher with this code is checked; when its state id is "189" and
                // the AuditProcessTable entry "SA01" is true, the memo change is refused with an
                // exception.
                if (list.Count > 0 && (list[0] as SaleQuotationDTO).VoucherState.Id == "189" && BusinessContext.Current.AuditProcessTable["SA01"])
                {
                    throw new Exception("该单据不允许修改!");
                }
                // The update runs even when the lookup above found no voucher, and it changes
                // every row whose code matches.
                DBSession session = DBSessionFactory.getDBSession();
                string sql = string.Format(@" update SA_SaleQuotation set customermemo = @customermemo where code = @voucherCode ", commentText, voucherCode);
                // Both parameters have to be added to the session before executeNonQuery, because
                // the SQL refers to them by name.
                session.addParamenter(new SqlParameter("@customermemo", commentText));
                session.addParamenter(new SqlParameter("@voucherCode", voucherCode));
                session.executeNonQuery(sql);
            }
        }

        /// <summary>
        /// 获取备注信息
        /// </summary>
        /// <param name="voucherCode"></param>
        /// <returns></returns>
        public object GetCustomerMemo(string voucherCode)
        {
            if (!string.IsNullOrEmpty(voucherCode))
            {
                // Reads the memo straight from SA_SaleQuotation with the code passed as a
                // parameter.
                var beforeVoucher = Tools.FindDataTable($@"select CustomerMemo from SA_SaleQuotation where code=@voucherCode ", new SqlParameter("@voucherCode", voucherCode));
                if (Tools.HasDataInDataTable(beforeVoucher))
                {
                    // Returns the raw cell value of the first row; a database NULL comes back as
                    // DBNull.Value, not as null.
                    return beforeVoucher.Rows[0]["CustomerMemo"];
                }
                // Null is returned both for an empty code and for a code that matches no row.
                return null;
            }
            return null;
        }

    }
}
