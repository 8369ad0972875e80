/*
 * Forwards each call to a new BaiduMarketAppBE created for that call, so nothing is kept between
 * calls; overloads taking a dataSource pass it to the BE constructor, and the others use the BE's
 * default source.
 */
using Lanmeria.TP.EAP.Cloud.BE;
using Lanmeria.TP.EAP.Cloud.DTO;

namespace Lanmeria.TP.EAP.Cloud.BP
{
    public class BaiduMarketAppBP
    {
        public void AddDTO(CloudUserAppDTO dto) {
            BaiduMarketAppBE be = new BaiduMarketAppBE();
            be.AddDTO(dto);
        }

        public void AddDTO(string dataSource, CloudUserAppDTO dto) {
            BaiduMarketAppBE be = new BaiduMarketAppBE(dataSource);
            be.AddDTO(dto);         
        }

        public CloudUserAppDTO GetDTOByTUserId(string tUserId) {
            BaiduMarketAppBE be = new BaiduMarketAppBE();
            return be.GetDTOByTUserId(tUserId);
        }

        public CloudUserAppDTO GetDTOByTUserId(string dataSource, string tUserId) {
            BaiduMarketAppBE be = new BaiduMarketAppBE(dataSource);
            return be.GetDTOByTUserId(tUserId);
        }

        public void DeleteDTO(int id) {
            BaiduMarketAppBE be = new BaiduMarketAppBE();
            be.DeleteDTO(id);
        }

        /// <summary>
        /// Passes the token, tUserId and identify through unchanged; like DeleteDTO it has no
        /// dataSource overload, so it always works against the BE's default source.
        /// </summary>
        public void JoinCloudApp(CloudUserTokenDTO tokenDto, string tUserId, string identify) {
            BaiduMarketAppBE be = new BaiduMarketAppBE();
            be.JoinCloudApp(tokenDto, tUserId, identify);
        }
    }
}
