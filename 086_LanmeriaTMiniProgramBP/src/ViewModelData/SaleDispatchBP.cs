/*
 * Reads sales dispatch records for a set of partners through the dispatch service and turns them
 * into mini-program response objects, each with its detail lines and amount totals. GetData chains
 * two steps. FindData builds a filter string from inherited partner and date fields plus request
 * values, and Convert(request, list) pages the result in memory. Convert(request, list) then calls
 * the single-record Convert for each record on the page. That call resolves partner, person, truck
 * and logistics network names and adds up line amounts through ConvertDetail. The remaining public
 * methods each look up a voucher by exact code and then check whether it can be updated, decide
 * whether receipt confirmation is shown, confirm receipt, or read and write the memo column of
 * ST_RDRecord with direct SQL.
 */
using Aspose.Cells;
using Lanmeria.T.MiniProgram.Model;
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
using Ufida.T.EAP.DBLayer.HQL;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.Logging;
using Ufida.T.LM.DTO;
using Ufida.T.LM.Interface;
using Ufida.T.SCM.Base;
using Ufida.T.SCM.DTO;
using Ufida.T.ST.DTO;
using Ufida.T.ST.Interface;
using EnumItem = Ufida.T.EAP.Domains.EnumItem;
namespace Lanmeria.T.MiniProgram.BP.ViewModelData
{
    /// <summary>
    /// 销售发货单BP逻辑 
    /// </summary>
    public class SaleDispatchBp: ViewModelDataBP
    {
        /// <summary>
        ///  获取日志句柄
        /// </summary>
        private readonly ILog logMgr = LogManager.GetLogger("miniProgramForLogistics.log", "SaleDispatchBp");
        /// <summary>
        /// SaleDispatchBp 构造函数
        /// </summary>
        public SaleDispatchBp()
        {

        }
        /// <summary>
        /// Passes the voucher type code straight to the base constructor. The parameterless
        /// constructor above relies on the base default constructor instead.
        /// </summary>
        public SaleDispatchBp(string voucherTypeCode): base(voucherTypeCode)
        {
            
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="requestInfo"> 请求入参</param>
        /// <param name="responseInfos"> 返回出参</param>
        public void GetData(MiniProgramViewModelDataRequest requestInfo, List<MiniProgramViewModelDataResponse> responseInfos)
        {
            // Any exception from FindData or Convert is logged and then thrown again, so callers
            // still see the failure.
            try
            {
                logMgr.Warn("GetData-BEGIN");
                if (responseInfos == null)
                {
                    responseInfos = new List<MiniProgramViewModelDataResponse>();
                }

                // FindData returns the matching records, already limited by partner, voucher type,
                // dates, state and code, and not yet paged.
                IList listDisp = this.FindData(requestInfo);

                // RDRecordDTO
                if (listDisp != null && listDisp.Count > 0)
                {
                    // The converted page is appended, so entries already in the caller's list are
                    // kept ahead of the new ones.
                    responseInfos.AddRange(Convert(requestInfo, listDisp));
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
        /// 转换
        /// </summary>
        /// <param name="requestInfo">请求参数</param>
        /// <param name="list">列表信息</param>
        /// <returns> MiniProgramViewModelDataResponse </returns>
        public override List<MiniProgramViewModelDataResponse> Convert(MiniProgramViewModelDataRequest requestInfo, IList list)
        {
            // Paging happens here in memory over the full query result rather than in the query
            // itself.
            IList pageList = new List<RDRecordDTO>();
            if (requestInfo.PageInfo != null)
            {
                // PageIndex is zero-based and counts whole pages. For example, index 2 with size
                // 10 skips 20 records and returns records 21 to 30.
                int index = requestInfo.PageInfo.PageIndex;

                int size = requestInfo.PageInfo.PageSize;

                IEnumerable<RDRecordDTO> all = new List<RDRecordDTO>();

                // OfType drops any element that is not an RDRecordDTO before skipping, so the page
                // boundaries count only dispatch records.
                all = list.OfType<RDRecordDTO>().Skip(index * size);

                // When the skip passes the end, as with index 3 and size 10 over 25 records, the
                // page becomes null and an empty response list is returned.
                if (all == null || all.Count() <= 0)
                {
                    pageList = null;
                }
                else
                {
                    pageList = all.Take(size).ToList();
                }
            }
            else
            {
                // Without PageInfo the whole list is converted. Any element that is not an
                // RDRecordDTO becomes null through the "as" cast and yields an empty response
                // object.
                pageList = list;
            }

            List<MiniProgramViewModelDataResponse> retInfo = new List<MiniProgramViewModelDataResponse>();

            if (pageList != null && pageList.Count > 0)
            {
                foreach (object rd in pageList)
                {
                    retInfo.Add(Convert(rd as RDRecordDTO));
                }
            }

            return retInfo;
        }

        /// <summary>
        /// 取数据
        /// </summary>
        /// <param name="requestInfo">请求参数</param>
        /// <returns> sql逻辑 </returns>
        public override IList FindData(MiniProgramViewModelDataRequest requestInfo)
        {
            // Builds one filter string that the dispatch service evaluates. Every condition is
            // joined with AND, so each one can only narrow the result.
            logMgr.Warn("FindData-BEGIN");
            ISaleDispatch bo = ServiceFactory.getService<ISaleDispatch>();

            // Partner IDs come from the inherited IdPartners collection, joined with commas into
            // an IN list, together with the two voucher type codes written here.
            StringBuilder filter = new StringBuilder(" 1 = 1 AND RDRecordDTO.idpartner IN (" + string.Join(",", this.IdPartners) + ") AND RDRecordDTO.idvouchertype IN ('19', '65') ");

            // 单据开始日期
            if (!SCMSystem.IsNullOrEmpty(this.beginDateString))
            {
                // The inherited date strings are inserted as they are, without added quotes, so
                // they must already be in a form the filter accepts.
                filter.AppendLine(" AND RDRecordDTO.voucherdate >= " + this.beginDateString + " ");
            }

            // 单据结束日期
            if (!SCMSystem.IsNullOrEmpty(this.endDateString))
            {
                filter.AppendLine(" AND RDRecordDTO.voucherdate <= " + this.endDateString + " ");
            }

            // 添加销售出库单关联类型
            filter.AppendLine(" AND RDRecordDTO.idbusitype = 65 ");

            // Request dates apply on top of the inherited bounds. When both are set, the effective
            // range is their overlap.
            DateInfo dateInfo = requestInfo.DateInfo;

            if (dateInfo != null)
            {
                // 开始日期判断
                DateTime dt;
                // A date that fails DateTime.TryParse is skipped without error. A parsed date is
                // written back in quotes using the default DateTime text form.
                if (dateInfo.BeginDate != null && DateTime.TryParse(dateInfo.BeginDate, out dt))
                {
                    // The raw request value is logged before it is added to the filter.
                    logMgr.Warn("FindData-RequestInfo-DateInfo-BeginDate:" + dateInfo.BeginDate);
                    filter.AppendLine(string.Format(" AND RDRecordDTO.voucherdate >= '{0}' ", dt));
                }

                // 结束日期判断
                if (dateInfo.EndDate != null && DateTime.TryParse(dateInfo.EndDate, out dt))
                {
                    // Same handling as the begin date, giving an inclusive upper bound on
                    // voucherdate.
                    logMgr.Warn("FindData-RequestInfo-DateInfo-EndDate:" + dateInfo.EndDate);
                    filter.AppendLine(string.Format(" AND RDRecordDTO.voucherdate <= '{0}' "
                          , dt));
                }
            }

            // The state is logged even when it is empty or not numeric.
            logMgr.Warn("FindData-RequestInfo-VoucherState:" + requestInfo.VoucherState);
            int voucherState;
            // Only a value that parses as an integer adds a state condition. The parsed number is
            // written back in quotes.
            if (!string.IsNullOrEmpty(requestInfo.VoucherState) && int.TryParse(requestInfo.VoucherState, out voucherState))
            {
                filter.AppendLine(string.Format(" AND RDRecordDTO.voucherState='{0}' ", voucherState));
            }

            // Either flag adds an exact-match code condition. With SearchDetail set, the condition
            // is added even when VoucherCode is empty.
            if (requestInfo.SearchDetail ||
                !string.IsNullOrEmpty(requestInfo.VoucherCode))
            {
                filter.AppendLine(" AND RDRecordDTO.code = '" + Tools.SqlReplace(requestInfo.VoucherCode) + "' ");
            }

            // The query runs through the IReceiveAndDispatch view of the dispatch service. The
            // cast fails with an exception if the service does not implement that interface.
            IList listDisp = ((IReceiveAndDispatch)bo).FindList(filter.ToString());
            logMgr.Warn("FindData-END");
            return listDisp;
        }

        /// <summary>
        /// 转换
        /// </summary>
        /// <param name="rDRecordDTO">销售出库单单据对象</param>
        /// <returns> 小程序出参 </returns>
        private MiniProgramViewModelDataResponse Convert(RDRecordDTO rDRecordDTO)
        {
            // A null record gives back an empty response object rather than null.
            MiniProgramViewModelDataResponse retInfo = new MiniProgramViewModelDataResponse();

            if (rDRecordDTO != null)
            {
                // ID赋值
                retInfo.Id = rDRecordDTO.ID;

                // 单据类型名称赋值
                retInfo.VoucherTypeName = "销售出库单";

                // 配送方式赋值
                if (rDRecordDTO.DistributionMode?.Id == SCMEnum.DistributionMode.SelfDistribution.Id)
                {
                    // The distribution mode maps to one of three fixed strings. A null mode or any
                    // unmatched ID falls through to "OtherLogistics".
                    retInfo.DistributionMode = "SelfDistribution";
                }
                else if (rDRecordDTO.DistributionMode?.Id == SCMEnum.DistributionMode.ThirdLogistics.Id)
                {
                    retInfo.DistributionMode = "ThirdLogistics";
                }
                else
                {
                    retInfo.DistributionMode = "OtherLogistics";
                }

                // 交货日期赋值
                if (rDRecordDTO.VoucherDate != null)
                {
                    // The date is only set when present, so a missing date leaves VoucherDate at
                    // its default.
                    retInfo.VoucherDate = SCMFormat.FormatDate(rDRecordDTO.VoucherDate);
                }

                // 单据状态赋值
                if (rDRecordDTO.VoucherState != null && !string.IsNullOrEmpty(rDRecordDTO.VoucherState.Id))
                {
                    // The state ID is resolved through the enum service. Both state name
                    // properties receive the same display name, and an unknown ID leaves them
                    // unset.
                    EnumItem enumItem = ServiceFactory.getService<IEnumService>().getEnumItem(rDRecordDTO.VoucherState.Id);
                    if (enumItem != null)
                    {
                        retInfo.VoucherStateName = enumItem.Name;
                        retInfo.CurrentVoucherState = enumItem.Name;
                    }
                }

                // 单据代码赋值
                retInfo.VoucherCode = rDRecordDTO.Code;

                // 物流单号赋值
                retInfo.LogisticsCode = rDRecordDTO.TransDocNo;

                // 发货单号
                retInfo.TransDocNo = rDRecordDTO.DeliveryCode;

                // 折扣额
                retInfo.DiscountAmount = SCMFormat.FormatAmount(decimal.Zero).ToString();

                // 物流公司赋值
                LogisticsNetworkDTO logisticsNetwork = rDRecordDTO.LogisticsNetwork;

                // If the logistics network object was not loaded on the record, it is fetched by
                // its ID.
                if (logisticsNetwork == null && rDRecordDTO.IdLogisticsNetwork != null)
                {
                    logisticsNetwork = ServiceFactory.getService<ILogisticsNetworkService>().FindById(rDRecordDTO.IdLogisticsNetwork);
                }

                // When neither the loaded object nor the lookup yields a network,
                // LogisticsNetworkName stays unset.
                if (logisticsNetwork != null)
                {
                    retInfo.LogisticsNetworkName = logisticsNetwork.Name;
                }

                // 物流状态赋值
                retInfo.LogisticsStatus = rDRecordDTO.LogisticsStatus?.Id;

                // 运输车辆信息
                retInfo.TransVehicleInfo = rDRecordDTO.TransVehicleInfo;

                // 运输司机电话
                retInfo.TransDriverPhone = rDRecordDTO.TransDriverPhone;

                // 往来单位赋值
                if (rDRecordDTO != null && rDRecordDTO.Idpartner != null)
                {
                    // Uses the NoAuth lookup variant. A partner that cannot be found leaves code
                    // and name null instead of failing.
                    PartnerDTO partner = ServiceFactory.getService<IPartnerService>().FindByIdNoAuth(rDRecordDTO.Idpartner);
                    retInfo.PartnerCode = partner?.Code;
                    retInfo.PartnerName = partner?.Name;
                }

                // 配送人员
                if (rDRecordDTO?.IdSendPerson != null)
                {
                    // The person service and the truck service below are each called once per
                    // record that has an ID set. Converting many records therefore means many
                    // lookups.
                    IPersonService personService = ServiceFactory.getService<IPersonService>();
                    retInfo.SaleSendPersonName = personService.FindByIdNoAuth(rDRecordDTO.IdSendPerson)?.Name;
                }

                // 配送车辆
                if (rDRecordDTO?.IdTransVehicle != null)
                {
                    ITruckService truckService = ServiceFactory.getService<ITruckService>();

                    retInfo.TruckName = truckService.FindByIdNoAuth(rDRecordDTO.IdTransVehicle)?.Name;
                }

                // 处理动态列
                this.ConvertDynamicHeader(rDRecordDTO, retInfo);

                // Both totals start at zero and are increased by ConvertDetail through ref
                // parameters, one line at a time.
                decimal totalAmount = decimal.Zero;

                decimal totalTaxAmount = decimal.Zero;

                OtherResponse otherResponse = new OtherResponse();

                // 处理单据明细
                if (rDRecordDTO.RDRecordDetails != null && rDRecordDTO.RDRecordDetails.Count > 0)
                {
                    // The detail list is created lazily, so a record with no detail lines keeps
                    // whatever value the response starts with.
                    if (retInfo.MiniProgramViewModelDetailResponses == null)
                    {
                        retInfo.MiniProgramViewModelDetailResponses = new List<MiniProgramViewModelDetailResponse>();
                    }

                    foreach (RDRecordDetailDTO detailDTO in rDRecordDTO.RDRecordDetails)
                    {
                        retInfo.MiniProgramViewModelDetailResponses.Add(this.ConvertDetail(detailDTO, ref totalAmount, ref totalTaxAmount));
                    }
                }

                // The extra response object carries only the state name resolved above.
                otherResponse.VoucherStateName = retInfo.VoucherStateName;

                // The header totals are the sums built from the formatted line amounts, formatted
                // once more before being stored as strings.
                retInfo.OtherResponse = otherResponse;
                //金额合计
                retInfo.Amount = SCMFormat.FormatAmount(totalAmount).ToString();
                //含税金额合计
                retInfo.TaxAmount = SCMFormat.FormatAmount(totalTaxAmount).ToString();
            }

            return retInfo;
        }

        /// <summary>
        /// 转换订单明细
        /// </summary>
        /// <param name="detailDTO">订单明细DTO</param>
        /// <returns></returns>
        private MiniProgramViewModelDetailResponse ConvertDetail(RDRecordDetailDTO detailDTO, ref decimal totalAmount, ref decimal totalTaxAmount)
        {
            // A null detail gives back an empty response and leaves both running totals unchanged.
            MiniProgramViewModelDetailResponse detailResponse = new MiniProgramViewModelDetailResponse();
            if (detailDTO != null)
            {
                detailResponse.Id = detailDTO.ID;
                detailResponse.InventoryBarCode = detailDTO.InventoryBarCode;
                if (detailDTO.Inventory != null)
                {
                    // The combined label puts the code in brackets before the name. For example,
                    // code A01 and name Bolt give 【A01】Bolt.
                    detailResponse.InventoryCodeName = "【" + detailDTO.Inventory.Code + "】" + detailDTO.Inventory.Name;
                    detailResponse.InventoryCode = detailDTO.Inventory.Code;
                    detailResponse.InventoryName = detailDTO.Inventory.Name;
                    detailResponse.InventorySpecification = detailDTO.Inventory.Specification;
                    detailResponse.InventoryImageFile = detailDTO.Inventory.ImageFile;
                    // The default image URL is derived from the same ImageFile value by the
                    // inherited helper.
                    detailResponse.InventoryDefaultImageUrl = GetInventoryDefaultImageUrl(detailDTO.Inventory.ImageFile);
                }

                // 备货数量赋值
                detailResponse.Quantity = SCMFormat.FormatQuantityIsControlQuantityValidDecimal(detailDTO.Quantity.HasValue ? detailDTO.Quantity : decimal.Zero)
                        + detailDTO.Unit.Name;

                // Free items 0 to 9 are copied as strings from the record's dynamic fields, and
                // each is null when the field has no value.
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

                // Prices use the sale price fields in the original currency, formatted by
                // SCMFormat's price rules.
                detailResponse.Price = SCMFormat.FormatPriceIsControlPriceValidDecimal(detailDTO.OrigSalePrice);

                detailResponse.TaxPrice = SCMFormat.FormatPriceIsControlPriceValidDecimal(detailDTO.OrigTaxSalePrice);

                // 金额赋值
                detailResponse.Amount = SCMFormat.FormatAmount(detailDTO.OrigSaleAmount.HasValue ? detailDTO.OrigSaleAmount : decimal.Zero).ToString();

                // 含税金额赋值
                detailResponse.TaxAmount = SCMFormat.FormatAmount(detailDTO.OrigTaxSaleAmount.HasValue ? detailDTO.OrigTaxSaleAmount : decimal.Zero).ToString();

                // 备注
                detailResponse.DetailMemo = detailDTO.DetailMemo;

                // Totals add the parsed formatted strings, not the raw values. The header
                // therefore equals the sum of the line amounts as displayed.
                totalAmount += decimal.Parse(detailResponse.Amount);

                // After the totals, the dynamic detail columns are filled. The hasUpperSource
                // dynamic field is set to true only when the line has a source voucher type.
                totalTaxAmount += decimal.Parse(detailResponse.TaxAmount);

                // 处理表体动态列
                this.ConvertDynamicDetail(detailDTO, detailResponse);

                //增加了上游单据赋值
                this.SetDynamicFieldValue(detailResponse, "hasUpperSource", detailDTO.IdsourceVoucherType != null ? true : false);
            }

            // Returns the response even when it was left empty for a null detail.
            return detailResponse;
        }

        /// <summary>
        /// 是否允许编辑确认收货
        /// </summary>
        /// <param name="vouchercode">发货单号</param>
        /// <returns>true or false</returns>
        public bool IsVoucherCanUpdate(string vouchercode)
        {
            // The voucher is looked up by exact code, and only the first match is examined.
            ISaleDispatch saleDispatch = ServiceFactory.getService() as ISaleDispatch;
            IList tempList = saleDispatch.FindList("code='" + Tools.SqlReplace(vouchercode) + "'");
            if (tempList.Count > 0)
            {
                bool result = true;
                try
                {
                    RDRecordDTO tempdto = tempList[0] as RDRecordDTO;
                    // ValidateUpdate reports a refusal by throwing. Any exception here turns the
                    // answer into false.
                    saleDispatch.ValidateUpdate(tempdto);
                }
                catch (Exception)
                {
                    result = false;
                }
                return result;
            }
            // An unknown code gives false.
            return false;
        }

        /// <summary>
        /// 更新客户备注（程序独有字段存db）
        /// </summary>
        /// <param name="voucherCode">发货单号</param>
        /// <param name="commentText">客户备注</param>
        public void UpdateBackCustomerMemo(string voucherCode, string commentText)
        {
            // An empty or null code does nothing. Otherwise the memo of every ST_RDRecord row with
            // that code is overwritten.
            if (!string.IsNullOrEmpty(voucherCode))
            {
                DBSession session = DBSessionFactory.getDBSession();
                // The statement text has no format placeholders, so both values reach the database
                // only through the two named parameters.
                string sql = string.Format(@" update ST_RDRecord set memo = @customermemo where code = @voucherCode ", commentText, voucherCode);
                session.addParamenter(new SqlParameter("@customermemo", commentText));
                session.addParamenter(new SqlParameter("@voucherCode", voucherCode));
                // The statement runs on a session taken from the factory, with the parameters
                // added just before.
                session.executeNonQuery(sql);
            }
        }

        /// <summary>
        /// 显示确认收货
        /// </summary>
        /// <param name="voucherCode">发货单号</param>
        /// <returns>true or false</returns>
        public bool IsConfirmSignShow(string voucherCode)
        {
            // The result starts as false, which covers an empty code, an unknown code and any
            // exception raised while reading the record.
            bool retbl = false;
            if (!string.IsNullOrEmpty(voucherCode))
            {
                object obj = ServiceFactory.getService();
                ISaleDispatch saleDispatch = obj as ISaleDispatch;
                IList tempList = saleDispatch.FindList("code='" + Tools.SqlReplace(voucherCode) + "'");
                if (tempList.Count > 0)
                {
                    try
                    {
                        RDRecordDTO tempdto = tempList[0] as RDRecordDTO;
                        // Self distribution hides the confirmation. Every other mode, including a
                        // null mode, shows it.
                        if (tempdto.DistributionMode?.Id == SCMEnum.DistributionMode.SelfDistribution.Id)
                        {
                            retbl = false;
                        }
                        else
                        {
                            retbl = true;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return retbl;
        }
        /// <summary>
        /// Confirms receipt for a voucher and reports the outcome as a code. The code is "" for an
        /// empty or unknown voucher or a mode with no branch, "01" when the state is not the one
        /// required, "00" when LogisticsStatus is set to received, "02" for third-party logistics
        /// with no delivery found, and "03" when a delivery exists but the latest trace does not
        /// contain 签收.
        /// </summary>
        public string UpdateConfirmSigning(string voucherCode, string memoValue)
        {
            string retstr = "";
            if (!string.IsNullOrEmpty(voucherCode))
            {
                object obj = ServiceFactory.getService();
                ISaleDispatch saleDispatch = obj as ISaleDispatch;
                IList tempList = saleDispatch.FindList("code='" + Tools.SqlReplace(voucherCode) + "'");
                if (tempList.Count > 0)
                {
                    try
                    {
                        RDRecordDTO tempdto = tempList[0] as RDRecordDTO;
                        DBSession session = DBSessionFactory.getDBSession();
                        // Only a voucher whose state ID equals "189" can go on. Any other state
                        // returns "01" before anything is written.
                        if (tempdto.VoucherState.Id != "189")
                        {
                            return "01";
                        }
                        // 其他物流
                        if (tempdto.DistributionMode?.Id == SCMEnum.DistributionMode.OtherLogistics.Id)
                        {
                            // For other logistics, receipt is recorded at once by setting
                            // LogisticsStatus to the received enum ID on every row with this code.
                            string sql = " update ST_RDRecord set LogisticsStatus = " + SCMEnum.LogisticsStatus.Recieved.Id
                                + " where code = @voucherCode";
                            session.addParamenter(new SqlParameter("@voucherCode", voucherCode));
                            session.executeNonQuery(sql);
                            retstr = "00";
                        }
                        // 第三方物流
                        if (tempdto.DistributionMode?.Id == SCMEnum.DistributionMode.ThirdLogistics.Id)
                        {
                            // This branch starts at "02" and raises the code step by step as each
                            // lookup succeeds, so the final value shows how far it got.
                            retstr = "02";
                            ILMTrace ilmTrace = ServiceFactory.getService<ILMTrace>();
                            OrderStateTraceDTO oDTO = null;//物流主表数据
                                                           //查询物流配送单
                            ILMDelivery m_imd = ServiceFactory.getService<ILMDelivery>();
                            // The delivery record is matched on settlement customer, source
                            // voucher code and tracking number all at once.
                            StringBuilder filterD = new StringBuilder(" 1 = 1 AND DeliveryDTO.IdCustomer = " + SCMExt.ToStr(tempdto.IdSettleCustomer));
                            filterD.AppendLine(" AND DeliveryDTO.sourceVoucherCode = N'" + Tools.SqlReplace(tempdto.Code) + "' ");
                            filterD.AppendLine(" AND DeliveryDTO.TransDocNo = N'" + Tools.SqlReplace(tempdto.TransDocNo) + "' ");
                            IList delList = m_imd.FindList("", filterD.ToString());
                            if (delList != null && delList.Count > 0)
                            {
                                retstr = "03";
                                DeliveryDTO dDTO = delList[0] as DeliveryDTO;
                                // The carrier code comes from the first non-null of three enum
                                // properties on the company. If all three are null, an empty code
                                // is passed to the trace query.
                                LogisticsCampanyDTO limitcompany = ServiceFactory.getService<ILogisticsCampanyService>().FindById(dDTO.LogisticsNetwork.IdLogisticsCampany);
                                string num = string.Empty;
                                if (limitcompany.LogisticsCampanyEnum != null)
                                {
                                    num = limitcompany.LogisticsCampanyEnum.Code;
                                }
                                else if (limitcompany.LogisticsCampanyEnumCainiao != null)
                                {
                                    num = limitcompany.LogisticsCampanyEnumCainiao.Code;
                                }
                                else if (limitcompany.LogisticsCampanyEnumSP != null)
                                {
                                    num = limitcompany.LogisticsCampanyEnumSP.Code;
                                }
                                // Trace entries are fetched by carrier code and tracking number,
                                // and the last two arguments are left empty.
                                oDTO = ilmTrace.GetLMTraceMsgByLink(num, dDTO.TransDocNo, string.Empty, string.Empty);
                                if (oDTO != null && oDTO.orderStateTraces != null && oDTO.orderStateTraces.Count > 0)
                                {
                                    List<LogisticsLineInfoResponse> newlist = new List<LogisticsLineInfoResponse>();
                                    foreach (OrderStateTraceItemDTO listitem in oDTO.orderStateTraces)
                                    {
                                        LogisticsLineInfoResponse item = new LogisticsLineInfoResponse();
                                        item.LogisticsStateName = listitem.action;
                                        item.LogisticsStateTime = listitem.time;
                                        item.LogisticsDescription = listitem.context;
                                        newlist.Add(item);
                                    }
                                    // The entries are sorted in descending order of their time
                                    // value, so that only index 0 needs to be examined next.
                                    newlist = newlist.OrderByDescending(it => it.LogisticsStateTime).ToList();
                                    if (newlist.Count > 0)
                                    {
                                        // Only the first entry after sorting is checked. If its
                                        // name contains 签收, the status is set to received and the
                                        // result becomes "00".
                                        if (newlist[0].LogisticsStateName.IndexOf("签收") > -1)
                                        {
                                            string sql00 = " update ST_RDRecord set LogisticsStatus = " + SCMEnum.LogisticsStatus.Recieved.Id
                                                + " where code = @voucherCode";
                                            session.addParamenter(new SqlParameter("@voucherCode", voucherCode));
                                            session.executeNonQuery(sql00);
                                            retstr = "00";
                                        }
                                    }                                   
                                }
                            }

                        }

                    }
                    catch (Exception ex)
                    {
                        // The error is logged with the voucher code. The exception is then thrown
                        // again, so a caller receives it instead of the "04" assigned here.
                        logMgr.Error(voucherCode + "获取物流信息UpdateConfirmSigning方法异常", ex);
                        retstr = "04";
                        throw;
                    }
                }
            }
            return retstr;
        }
        /// <summary>
        /// Returns the memo of the first ST_RDRecord row with this code. The result is null for an
        /// empty code or when no row matches.
        /// </summary>
        public object GetCustomerMemo(string voucherCode)
        {
            // 参数校验
            if (!string.IsNullOrEmpty(voucherCode))
            {
                // 构造sql，取客户备注
                DataTable dtlist = Tools.FindDataTable(@"select memo from ST_RDRecord where code=@voucherCode ",
                new IDataParameter[] { new SqlParameter("@voucherCode", voucherCode) });
                // 存在客户备注
                if (Tools.HasDataInDataTable(dtlist))
                {
                    // The value is returned as the raw cell object, which is DBNull.Value when the
                    // column holds no value.
                    return dtlist.Rows[0]["memo"];
                }

                // 不存在
                return null;

            }

            // An empty or null code skips the query entirely.
            return null;
        }
    }
}
