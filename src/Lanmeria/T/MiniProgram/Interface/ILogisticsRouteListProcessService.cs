using Lanmeria.T.MiniProgram.Model;

namespace Lanmeria.T.MiniProgram.Interface
{
    /// <summary>
    /// The waybills of the deliveries of a partner.
    /// </summary>
    public interface ILogisticsRouteListProcessService
    {
        LogisticsRouteListResponse ProcessRequest(LogisticsRouteListRequest requestInfo);
    }
}
