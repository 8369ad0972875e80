using Lanmeria.T.MiniProgram.Model;

namespace Ufida.T.LM.Interface
{
    /// <summary>
    /// 自配送: the logistics of the goods the account delivers itself, read through the parser of
    /// its distribution entity.
    /// </summary>
    public interface ITransportDistribution
    {
        /// <summary>
        /// The waybills of the request (a LogisticsRouteListResponse).
        /// </summary>
        MiniProgramResponse GetLogisticsStatus(LogisticsRouteListRequest requestInfo);

        /// <summary>
        /// The route of the request's waybill (a LogisticsRouteResponse).
        /// </summary>
        MiniProgramResponse GetLogisticsStatusDetail(LogisticsRouteRequest requestInfo);
    }
}
