/*
 * Lists tracking numbers for the given partners' deliveries, with one entry for each distinct
 * voucher code and tracking number pair, optionally filtered by tracking number and paged. Query
 * builds a condition on customer ids, a non-empty tracking number and the logistics status,
 * fetches the deliveries, and passes each one to Convert. Convert appends qualifying detail lines
 * to one shared list and resolves each carrier name. Paging is applied in memory after every
 * delivery has been converted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Ufida.T.EAP.Aop;
using Ufida.T.LM.Interface;
using Lanmeria.T.MiniProgram.Model;
using Ufida.T.LM.DTO;
using Ufida.T.AA.Interface;
using Ufida.T.AA.DTO;
using Ufida.T.SCM.Base;
using Lanmeria.T.MiniProgram.Model.Request;

namespace Lanmeria.T.MiniProgram.BP
{
    public class LogisticsRouteListBP
    {
        /// <summary>
        /// Shares the log file with LogisticsRouteBP but uses a separate logger name.
        /// </summary>
        private readonly Ufida.T.EAP.Logging.ILog logMgr = Ufida.T.EAP.Logging.LogManager.GetLogger("miniProgramForLogistics.log", "LogisticsRouteListProcessService");

        /// <summary>
        /// With PageInfo null, the full list is returned. With PageInfo set, it returns the
        /// requested page, an empty list when nothing matched, or null when the page starts past
        /// the last entry.
        /// </summary>
        public List<LogisticsRouteListDetailResponse> Query(LogisticsRouteListRequest requestInfo, List<string> idPartners)
        {
            logMgr.Warn("LogisticsRouteListBP-Query开始" + System.DateTime.Now.ToString() + "，传入对象--requestInfo;" + Newtonsoft.Json.JsonConvert.SerializeObject(requestInfo));

            List<LogisticsRouteListDetailResponse> logisticsRouteListDetailResponses = new List<LogisticsRouteListDetailResponse>();
            List<LogisticsRouteListDetailResponse> pageLogisticsRouteListDetailResponses = new List<LogisticsRouteListDetailResponse>();

            StringBuilder condition = new StringBuilder();
            condition.AppendLine(" DeliveryDTO.IdCustomer IN ("+ string.Join(",", idPartners) +") ");
            // Leaves out detail lines whose tracking number is null or empty.
            condition.AppendLine(" AND ISNULL(DeliveryDetailDTOs.TransDocNo, '') <> '' ");
            // ISNULL turns a missing status into '56134', so rows with no status pass the <> test
            // and are kept.
            condition.AppendLine(" AND ISNULL(DeliveryDetailDTOs.LogisticsStatus, '56134') <> '56136' ");
            if (!string.IsNullOrEmpty(requestInfo.LogisticsCode))
            {
                // The database filter requires an exact match. Convert then also applies a
                // substring check on the same code.
                condition.AppendLine(" AND DeliveryDetailDTOs.TransDocNo = N'" + Tools.SqlReplace(requestInfo.LogisticsCode) + "' ");
            }

            System.Collections.IList deliveryDTOs;
            try
            {
                logMgr.Warn("LogisticsRouteListBP-Query调用FindList开始" + System.DateTime.Now.ToString());
                deliveryDTOs = ServiceFactory.getService<ILMDelivery>().FindList(condition.ToString());
                logMgr.Warn("LogisticsRouteListBP-Query调用FindList结束" + System.DateTime.Now.ToString());
            }
            catch (Exception e)
            {
                logMgr.Error("LogisticsRouteListBP-Query异常", e);
                // The failure is logged and rethrown, so the caller sees the service exception.
                throw;
            }
            
            if (deliveryDTOs != null && deliveryDTOs.Count > 0)
            {
                // Each element is cast to DeliveryDTO, so an element of any other type throws
                // InvalidCastException.
                foreach (DeliveryDTO deliveryDTO in deliveryDTOs)
                {
                    // Every delivery appends to the same list, so duplicate checks also cover
                    // entries added from earlier deliveries.
                    Convert(deliveryDTO, logisticsRouteListDetailResponses, requestInfo.LogisticsCode);
                }
            }

            if (logisticsRouteListDetailResponses != null && logisticsRouteListDetailResponses.Count > 0 && requestInfo.PageInfo != null)
            {
                // PageIndex counts from zero. Example: PageIndex 2 with PageSize 10 skips 20
                // entries and takes entries 21 to 30.
                var pageData = logisticsRouteListDetailResponses.Skip(requestInfo.PageInfo.PageIndex * requestInfo.PageInfo.PageSize);
                if (pageData == null || pageData.Count() <= 0)
                {
                    // A page that starts past the last entry returns null rather than an empty
                    // list.
                    pageLogisticsRouteListDetailResponses = null;
                }
                else
                {
                    pageLogisticsRouteListDetailResponses = pageData.Take(requestInfo.PageInfo.PageSize).ToList();
                }
            }
            logMgr.Warn("LogisticsRouteListBP-Query结束" + System.DateTime.Now.ToString());

            return requestInfo.PageInfo != null ? pageLogisticsRouteListDetailResponses : logisticsRouteListDetailResponses;
        }

        /// <summary>
        /// Converts without any tracking number filter.
        /// </summary>
        public void Convert(DeliveryDTO deliveryDTO, List<LogisticsRouteListDetailResponse> logisticsRouteListDetailResponses)
        {
            Convert(deliveryDTO, logisticsRouteListDetailResponses, null);
        }

        /// <summary>
        /// Adds one entry for each qualifying detail line to the given list. A line qualifies when
        /// both codes are present, the pair is not already listed, and, when logisticsCode is
        /// given, its tracking number contains that code.
        /// </summary>
        public void Convert(DeliveryDTO deliveryDTO, List<LogisticsRouteListDetailResponse> logisticsRouteListDetailResponses, string logisticsCode)
        {
            Action<List<LogisticsRouteListDetailResponse>, DeliveryDetailDTO> addAction = (list, dto) =>
            {
                // The carrier name is taken from the standard enum first, then Cainiao, then SP.
                // It stays empty when the line has no logistics company id.
                string idLogisticsCampany = dto?.LogisticsNetwork?.IdLogisticsCampany;
                string logisticsName = string.Empty;
                if (idLogisticsCampany != null)
                {
                    LogisticsCampanyDTO logisticsCampanyDTO = ServiceFactory.getService<ILogisticsCampanyService>().FindByIdNoAuth(idLogisticsCampany);
                    logisticsName = logisticsCampanyDTO?.LogisticsCampanyEnum?.Name;
                    if (SCMSystem.IsNullOrEmpty(logisticsName))
                    {
                        logisticsName = logisticsCampanyDTO?.LogisticsCampanyEnumCainiao?.Name;
                    }
                    if (SCMSystem.IsNullOrEmpty(logisticsName))
                    {
                        logisticsName = logisticsCampanyDTO?.LogisticsCampanyEnumSP?.Name;
                    }
                }

                list.Add(new LogisticsRouteListDetailResponse()
                {
                    VoucherCode = dto.SourceVoucherCode,
                    LogisticsCode = dto.TransDocNo,
                    LogisticsName = logisticsName
                });
            };

            // Duplicates are checked against the list passed to Convert, ignoring case. Example:
            // an existing entry ("A1", "SF1") blocks a detail line with "a1" and "sf1".
            Func<List<LogisticsRouteListDetailResponse>, DeliveryDetailDTO, bool> canAdd = (list, dto) =>
            {
                bool res = dto != null && !string.IsNullOrEmpty(dto.SourceVoucherCode) && !string.IsNullOrEmpty(dto.TransDocNo) && 
                    logisticsRouteListDetailResponses.FirstOrDefault(it => it.LogisticsCode.Equals(dto.TransDocNo, StringComparison.OrdinalIgnoreCase) && it.VoucherCode.Equals(dto.SourceVoucherCode, StringComparison.OrdinalIgnoreCase)) == null;
                return res;
            };
            
            if (deliveryDTO != null && deliveryDTO.DeliveryDetailDTOs != null && deliveryDTO.DeliveryDetailDTOs.Count > 0)
            {
                if (logisticsRouteListDetailResponses == null)
                {
                    logisticsRouteListDetailResponses = new List<LogisticsRouteListDetailResponse>();
                }

                foreach (var dto in deliveryDTO.DeliveryDetailDTOs)
                {
                    if (canAdd(logisticsRouteListDetailResponses, dto)) {
                        // This is a case-sensitive substring test. For example, "123" matches
                        // "SF123456".
                        if (!string.IsNullOrEmpty(logisticsCode))
                        {
                            if (dto.TransDocNo.Contains(logisticsCode))
                            {
                                addAction(logisticsRouteListDetailResponses, dto);
                            }
                        }
                        else
                        {
                            addAction(logisticsRouteListDetailResponses, dto);
                        }
                    }
                }
            }
        }
    }
}
