/*
 * Builds a logistics route view for one voucher: it picks where partner, contact and carrier
 * details come from based on the voucher type code, fetches the tracking trace, and turns each
 * trace item into a route line sorted newest first. For "PU02" and "PU03" it reads the first
 * matching purchase order or purchase arrival and requests a trace with an empty carrier code. For
 * any other code, or no code, it reads the first delivery that matches the partner ids and the
 * voucher or tracking number, and takes the carrier code from that delivery's first detail line.
 * GetOrderStateTraceDTO wraps the trace service with error logging, and Convert maps one trace
 * item to one route line.
 */
using Lanmeria.T.MiniProgram.Model;
using Ufida.T.EAP.Aop;
using Ufida.T.LM.DTO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ufida.T.SCM.Base;
using System.Text;
using Ufida.T.AA.Interface;
using Ufida.T.AA.DTO;
using Ufida.T.LM.Interface;

namespace Lanmeria.T.MiniProgram.BP
{

    /// <summary>
    /// Holds no state except the logger, so each Query call builds and returns a new response
    /// object.
    /// </summary>
    public class LogisticsRouteBP
    {
         
        /// <summary>
        /// Writes to the same log file as LogisticsRouteListBP, under its own logger name.
        /// </summary>
        private Ufida.T.EAP.Logging.ILog logMgr = Ufida.T.EAP.Logging.LogManager.GetLogger("miniProgramForLogistics.log", "LogisticsRouteBP");

        /// <summary>
        /// The idPartners entries are joined into the SQL IN list exactly as given, so each entry
        /// must already be valid inside that condition. The partner, contact, voucher type and
        /// network fields are set on every path. Route lines, LogisticsCode and VoucherCode are set
        /// only when the trace has items.
        /// </summary>
        public LogisticsRouteResponse Query(LogisticsRouteRequest requestInfo, List<string> idPartners)
        {
            LogisticsRouteResponse logisticsRouteResponse = new LogisticsRouteResponse();

            // Makes sure callers get an empty list, not null, when no trace items are found.
            if (logisticsRouteResponse.LogisticsLineInfoResponses == null)
            {
                logisticsRouteResponse.LogisticsLineInfoResponses = new List<LogisticsLineInfoResponse>();
            }

            OrderStateTraceDTO orderStateTraceDTO = null;
            // Starts as an empty instance, so the partner fields read after the delivery lookup
            // come from this object when no delivery matches.
            DeliveryDTO deliveryDTO = new DeliveryDTO();

            // Each of these stays empty on the purchase path when no voucher matches the code.
            string partnerName = string.Empty;
            string partnerLinkman = string.Empty;
            string partnerMobile = string.Empty;
            string partnerConsignAdress = string.Empty;
            string voucherTypeName = string.Empty;
            string logisticsNetworkName = string.Empty;

            //采购订单、进货单 单据，从采购订单或进货单获取发运统一方式信息
            if (requestInfo != null && !string.IsNullOrEmpty(requestInfo.VoucherTypeCode))
            {
                // The comparison ignores case, so "pu03" also takes this branch.
                if (requestInfo.VoucherTypeCode.Equals("PU02", System.StringComparison.InvariantCultureIgnoreCase) || requestInfo.VoucherTypeCode.Equals("PU03", System.StringComparison.InvariantCultureIgnoreCase))
                {
                    // The trace is requested before the voucher lookup, using only the tracking
                    // number and an empty carrier code, so it does not depend on whether a voucher
                    // is found.
                    orderStateTraceDTO = GetOrderStateTraceDTO("", requestInfo.LogisticsCode);
                    var partnerService = ServiceFactory.getService<IPartnerService>();
                    if (requestInfo.VoucherTypeCode.Equals("PU02", System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        // The voucher code passes through Tools.SqlReplace before it is quoted
                        // into the filter expression. Only the first result is used.
                        IList iListPurchaseOrderDTOs = ServiceFactory.getService<Ufida.T.PU.Interface.IPurchaseOrder>().FindList($"PurchaseOrderDTO.Code='{Tools.SqlReplace(requestInfo.VoucherCode)}'");

                        if (iListPurchaseOrderDTOs != null && iListPurchaseOrderDTOs.Count > 0)
                        {
                            var purchaseOrderDTO = iListPurchaseOrderDTOs[0] as Ufida.T.PU.DTO.PurchaseOrderDTO;

                            // The carrier name comes from an SCMEnum lookup on the logistics
                            // company id. It stays empty when the id or the enum entry is missing.
                            var officialCarCode = purchaseOrderDTO?.LogisticsCampany?.Id;
                            if (officialCarCode != null)
                            {
                                var title = SCMEnum.GetEnumValue(officialCarCode);
                                if (title != null)
                                {
                                    logisticsNetworkName = title.Name;
                                }
                            }

                            var idPurPartner = purchaseOrderDTO.Idpartner;
                            if (idPurPartner != null)
                            {
                                // partnerName becomes null when the partner lookup returns
                                // nothing.
                                partnerName = partnerService.FindByIdNoAuth(idPurPartner)?.Name;
                            }

                            // Contact and address are copied from the voucher as they are, without
                            // checks.
                            partnerLinkman = purchaseOrderDTO.LinkMan;
                            partnerMobile = purchaseOrderDTO.LinkTelphone;
                            partnerConsignAdress = purchaseOrderDTO.AcceptAddress;
                            // A fixed display name for this voucher type. It replaces whatever
                            // SourceVoucherType would give on the delivery path.
                            voucherTypeName = "采购订单";
                        }
                    }

                    // This is a separate if, not an else-if. Because the two codes differ, at most
                    // one of the two voucher branches runs.
                    if (requestInfo.VoucherTypeCode.Equals("PU03", System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        IList iListPurchaseOrderDTOs = ServiceFactory.getService<Ufida.T.PU.Interface.IPurchaseArrival>().FindList($"PurchaseArrivalDTO.Code='{Tools.SqlReplace(requestInfo.VoucherCode)}'");

                        if (iListPurchaseOrderDTOs != null && iListPurchaseOrderDTOs.Count > 0)
                        {
                            // Reads the same fields as the order branch, but from the arrival DTO.
                            // It sets a different fixed type name at the end.
                            var purchaseOrderDTO = iListPurchaseOrderDTOs[0] as Ufida.T.PU.DTO.PurchaseArrivalDTO;

                            var officialCarCode = purchaseOrderDTO?.LogisticsCampany?.Id;
                            if (officialCarCode != null)
                            {
                                var title = SCMEnum.GetEnumValue(officialCarCode);
                                if (title != null)
                                {
                                    logisticsNetworkName = title.Name;
                                }
                            }

                            var idPurPartner = purchaseOrderDTO.Idpartner;
                            if (idPurPartner != null)
                            {
                                partnerName = partnerService.FindByIdNoAuth(idPurPartner)?.Name;
                            }

                            partnerLinkman = purchaseOrderDTO.LinkMan;
                            partnerMobile = purchaseOrderDTO.LinkTelphone;
                            partnerConsignAdress = purchaseOrderDTO.AcceptAddress;
                            voucherTypeName = "进货单";
                        }
                    }
                }
                else
                {
                    // Any voucher type other than the two purchase codes uses the same delivery
                    // lookup as the branch taken when no type code is given.
                    ILMDelivery lMDelivery = ServiceFactory.getService<ILMDelivery>();

                    // The " 1 = 1" prefix lets every later clause start with AND. Example:
                    // VoucherCode "A1" and an empty LogisticsCode give the filter customer IN
                    // (...) AND sourceVoucherCode = N'A1'.
                    StringBuilder condition = new StringBuilder(" 1 = 1 AND DeliveryDTO.IdCustomer IN (" + string.Join(",", idPartners) + ") ");

                    if (!string.IsNullOrEmpty(requestInfo.VoucherCode))
                    {
                        // The N prefix makes the literal a Unicode string. AppendLine puts each
                        // clause on its own line.
                        condition.AppendLine(" AND DeliveryDetailDTOs.sourceVoucherCode = N'" + Tools.SqlReplace(requestInfo.VoucherCode) + "' ");
                    }

                    if (!string.IsNullOrEmpty(requestInfo.LogisticsCode))
                    {
                        condition.AppendLine(" AND DeliveryDetailDTOs.TransDocNo = N'" + Tools.SqlReplace(requestInfo.LogisticsCode) + "' ");
                    }

                    // Only the first matching delivery is used, even if several match.
                    IList iListDeliveryDTOs = lMDelivery.FindList("", condition.ToString());

                    if (iListDeliveryDTOs != null && iListDeliveryDTOs.Count > 0)
                    {
                        deliveryDTO = iListDeliveryDTOs[0] as DeliveryDTO;
                        // The carrier is found from the first detail line only. When there are no
                        // detail lines, the carrier lookup is skipped.
                        DeliveryDetailDTO deliveryDetailDTO = deliveryDTO == null ? null : (deliveryDTO.DeliveryDetailDTOs != null && deliveryDTO.DeliveryDetailDTOs.Count > 0 ? deliveryDTO.DeliveryDetailDTOs[0] : null);

                        // Starts as an empty DTO so the enum reads below still work when the
                        // detail line has no logistics company id.
                        LogisticsCampanyDTO logisticsCampanyDTO = new LogisticsCampanyDTO();
                        if (deliveryDetailDTO != null && deliveryDetailDTO.LogisticsNetwork != null && deliveryDetailDTO.LogisticsNetwork.IdLogisticsCampany != null)
                        {
                            logisticsCampanyDTO = ServiceFactory.getService<Ufida.T.AA.Interface.ILogisticsCampanyService>().FindById(deliveryDetailDTO.LogisticsNetwork.IdLogisticsCampany);
                        }

                        // The carrier code is taken from LogisticsCampanyEnum first, then the
                        // Cainiao enum, then the SP enum. It stays an empty string when none of
                        // the three is set.
                        string code = logisticsCampanyDTO.LogisticsCampanyEnum == null ? string.Empty : logisticsCampanyDTO.LogisticsCampanyEnum.Code;

                        if (logisticsCampanyDTO.LogisticsCampanyEnum != null)
                        {
                            code = logisticsCampanyDTO.LogisticsCampanyEnum.Code;
                        }
                        else if (logisticsCampanyDTO.LogisticsCampanyEnumCainiao != null)
                        {
                            code = logisticsCampanyDTO.LogisticsCampanyEnumCainiao.Code;
                        }
                        else if (logisticsCampanyDTO.LogisticsCampanyEnumSP != null)
                        {
                            code = logisticsCampanyDTO.LogisticsCampanyEnumSP.Code;
                        }

                        // The trace is requested only when a delivery matched. Otherwise
                        // orderStateTraceDTO stays null and the response has no route lines.
                        orderStateTraceDTO = GetOrderStateTraceDTO(code, requestInfo.LogisticsCode);
                    }

                    partnerName = deliveryDTO.Customer?.Name;
                    partnerLinkman = deliveryDTO.ConsigneeName;
                    partnerMobile = deliveryDTO.ConsigneePhone;
                    partnerConsignAdress = deliveryDTO.ConsignAdress;
                    // Unlike the purchase path, the type name here comes from the delivery's
                    // source voucher type.
                    voucherTypeName = deliveryDTO?.SourceVoucherType?.Name;

                    if (deliveryDTO != null && deliveryDTO.DeliveryDetailDTOs != null && deliveryDTO.DeliveryDetailDTOs.Count > 0)
                    {
                        // Set to null when the first detail line has no logistics network.
                        logisticsNetworkName = deliveryDTO.DeliveryDetailDTOs[0].LogisticsNetwork == null ? null : deliveryDTO.DeliveryDetailDTOs[0].LogisticsNetwork.Name;
                    }
                }
            }
            else
            {
                // Reached when no voucher type code is given. It repeats the delivery lookup of
                // the non-purchase branch step by step.
                var lMDelivery = ServiceFactory.getService<ILMDelivery>();

                StringBuilder condition = new StringBuilder(" 1 = 1 AND DeliveryDTO.IdCustomer IN (" + string.Join(",", idPartners) + ") ");

                if (!string.IsNullOrEmpty(requestInfo.VoucherCode))
                {
                    condition.AppendLine(" AND DeliveryDetailDTOs.sourceVoucherCode = N'" + Tools.SqlReplace(requestInfo.VoucherCode) + "' ");
                }

                if (!string.IsNullOrEmpty(requestInfo.LogisticsCode))
                {
                    condition.AppendLine(" AND DeliveryDetailDTOs.TransDocNo = N'" + Tools.SqlReplace(requestInfo.LogisticsCode) + "' ");
                }

                IList iListDeliveryDTOs = lMDelivery.FindList("", condition.ToString());

                if (iListDeliveryDTOs != null && iListDeliveryDTOs.Count > 0)
                {
                    deliveryDTO = iListDeliveryDTOs[0] as DeliveryDTO;
                    DeliveryDetailDTO deliveryDetailDTO = deliveryDTO == null ? null : (deliveryDTO.DeliveryDetailDTOs != null && deliveryDTO.DeliveryDetailDTOs.Count > 0 ? deliveryDTO.DeliveryDetailDTOs[0] : null);

                    LogisticsCampanyDTO logisticsCampanyDTO = new LogisticsCampanyDTO();
                    if (deliveryDetailDTO != null && deliveryDetailDTO.LogisticsNetwork != null && deliveryDetailDTO.LogisticsNetwork.IdLogisticsCampany != null)
                    {
                        logisticsCampanyDTO = ServiceFactory.getService<Ufida.T.AA.Interface.ILogisticsCampanyService>().FindById(deliveryDetailDTO.LogisticsNetwork.IdLogisticsCampany);
                    }

                    // Uses the same carrier code order as the other delivery branch: the standard
                    // enum, then Cainiao, then SP.
                    string code = logisticsCampanyDTO.LogisticsCampanyEnum == null ? string.Empty : logisticsCampanyDTO.LogisticsCampanyEnum.Code;

                    if (logisticsCampanyDTO.LogisticsCampanyEnum != null)
                    {
                        code = logisticsCampanyDTO.LogisticsCampanyEnum.Code;
                    }
                    else if (logisticsCampanyDTO.LogisticsCampanyEnumCainiao != null)
                    {
                        code = logisticsCampanyDTO.LogisticsCampanyEnumCainiao.Code;
                    }
                    else if (logisticsCampanyDTO.LogisticsCampanyEnumSP != null)
                    {
                        code = logisticsCampanyDTO.LogisticsCampanyEnumSP.Code;
                    }

                    // As in the other branch, no trace is requested when no delivery matches.
                    orderStateTraceDTO = GetOrderStateTraceDTO(code, requestInfo.LogisticsCode);
                }

                partnerName = deliveryDTO.Customer?.Name;
                partnerLinkman = deliveryDTO.ConsigneeName;
                partnerMobile = deliveryDTO.ConsigneePhone;
                partnerConsignAdress = deliveryDTO.ConsignAdress;
                voucherTypeName = deliveryDTO?.SourceVoucherType?.Name;

                if (deliveryDTO != null && deliveryDTO.DeliveryDetailDTOs != null && deliveryDTO.DeliveryDetailDTOs.Count > 0)
                {
                    logisticsNetworkName = deliveryDTO.DeliveryDetailDTOs[0].LogisticsNetwork == null ? null : deliveryDTO.DeliveryDetailDTOs[0].LogisticsNetwork.Name;
                }
            }

            // Route lines, LogisticsCode and VoucherCode are filled only when the trace has at
            // least one item. Otherwise the empty list from the start is returned.
            if (orderStateTraceDTO != null && orderStateTraceDTO.orderStateTraces != null && orderStateTraceDTO.orderStateTraces.Count > 0)
            {
                List<LogisticsLineInfoResponse> logisticsLineInfoResponses = new List<LogisticsLineInfoResponse>();

                foreach (var orderStateTraceItemDTO in orderStateTraceDTO.orderStateTraces)
                {
                    logisticsLineInfoResponses.Add(Convert(orderStateTraceItemDTO));
                }

                //线路信息按照时间倒叙排序
                logisticsRouteResponse.LogisticsLineInfoResponses = logisticsLineInfoResponses.OrderByDescending(it => it.LogisticsStateTime).ToList();
                //物流单号
                logisticsRouteResponse.LogisticsCode = requestInfo.LogisticsCode;
                //单据编号
                if (!string.IsNullOrEmpty(requestInfo.VoucherCode))
                {
                    logisticsRouteResponse.VoucherCode = requestInfo.VoucherCode;
                }
                else
                {
                    // Falls back to the first detail line's source voucher code. On the purchase
                    // path deliveryDTO is still the empty starting instance, so the fallback reads
                    // from that object.
                    logisticsRouteResponse.VoucherCode = (deliveryDTO != null && deliveryDTO.DeliveryDetailDTOs != null && deliveryDTO.DeliveryDetailDTOs.Count > 0) ? deliveryDTO.DeliveryDetailDTOs[0]?.SourceVoucherCode : null;
                }
            }

            // These six fields are copied on every path, even when no trace was found.
            logisticsRouteResponse.PartnerName = partnerName;
            logisticsRouteResponse.PartnerLinkman = partnerLinkman;
            logisticsRouteResponse.PartnerMobile = partnerMobile;
            logisticsRouteResponse.PartnerConsignAdress = partnerConsignAdress;
            logisticsRouteResponse.VoucherTypeName = voucherTypeName;
            logisticsRouteResponse.LogisticsNetworkName = logisticsNetworkName;

            return logisticsRouteResponse;
        }

        /// <summary>
        /// Any exception from the trace service is logged with both codes and then rethrown, so it
        /// comes out of Query. A null result is returned as is, and Query treats it as having no
        /// route lines.
        /// </summary>
        private OrderStateTraceDTO GetOrderStateTraceDTO(string logisticsCompanyCode, string logisticsCode)
        {
            ILMTrace iLMTrace = ServiceFactory.getService<ILMTrace>();
            OrderStateTraceDTO orderStateTraceDTO = null;
            try
            {
                // The two trailing arguments are always passed as empty strings.
                orderStateTraceDTO = iLMTrace.GetLMTraceMsgByLink(logisticsCompanyCode, logisticsCode, string.Empty, string.Empty);
            }
            catch (System.Exception ex)
            {
                logMgr.Error($"logisticsCompanyCode:{logisticsCompanyCode},LogisticsCode:{logisticsCode}" + "获取物流跟踪Query中的GetLMTraceMsg异常", ex);
                throw;
            }
            return orderStateTraceDTO;
        }

        /// <summary>
        /// Copies action, time and context one to one, with no formatting or checks.
        /// </summary>
        private LogisticsLineInfoResponse Convert(OrderStateTraceItemDTO orderStateTraceItemDTO)
        {
            return new LogisticsLineInfoResponse()
            {
                LogisticsStateName = orderStateTraceItemDTO.action,
                LogisticsStateTime = orderStateTraceItemDTO.time,
                LogisticsDescription = orderStateTraceItemDTO.context
            };
        }
    }
}
