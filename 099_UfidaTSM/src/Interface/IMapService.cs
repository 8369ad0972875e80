/*
 * Turns an address string into a GeoMsgDTO via GetGeoMsg.
 */
using Ufida.T.SM.DTO;
using System.Runtime.Serialization.Json;

namespace Ufida.T.SM.Interface
{
    /// <summary>
    /// 地图服务（目前支持百度地图）
    /// </summary>
    public interface IMapService
    {
        GeoMsgDTO GetGeoMsg(string address);
    }
}
