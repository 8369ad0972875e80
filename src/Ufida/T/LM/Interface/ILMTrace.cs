using Ufida.T.LM.DTO;

namespace Ufida.T.LM.Interface
{
    /// <summary>
    /// 物流跟踪: asks the carrier's tracing service for the route of a waybill.
    /// </summary>
    public interface ILMTrace
    {
        /// <summary>
        /// The route of the waybill of the carrier (its code, e.g. "SF"), or null when the carrier
        /// knows none.
        /// </summary>
        OrderStateTraceDTO GetLMTraceMsgByLink(string logisticsCompanyCode, string transDocNo, string phone, string orderCode);
    }
}
