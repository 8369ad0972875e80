using Lanmeria.T.MiniProgram.Model;

namespace Lanmeria.T.MiniProgram.Interface
{
    /// <summary>
    /// The route (trace) of a delivery of a partner.
    /// </summary>
    public interface ILogisticsRouteProcessService
    {
        /// <summary>
        /// For the partner of RequestMobile.
        /// </summary>
        LogisticsRouteResponse ProcessRequest(LogisticsRouteRequest requestInfo);

        /// <summary>
        /// For the partner IdPartner names (the mobile business app).
        /// </summary>
        LogisticsRouteResponse ProcessRequestForMB(LogisticsRouteRequest requestInfo);
    }
}
