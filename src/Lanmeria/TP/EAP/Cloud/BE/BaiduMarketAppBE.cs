using System.Linq;
using Lanmeria.TP.EAP.Cloud.DTO;

namespace Lanmeria.TP.EAP.Cloud.BE
{
    /// <summary>
    /// The users' mappings to the Baidu market cloud app: rows of Eap_CloudUserApp of that app.
    /// </summary>
    public class BaiduMarketAppBE : CloudUserAppBE
    {
        public BaiduMarketAppBE()
            : base(string.Empty)
        {
        }

        public BaiduMarketAppBE(string dsName)
            : base(dsName)
        {
        }

        public void AddDTO(CloudUserAppDTO dto)
        {
            dto.CloudAppEnum = CloudAppEnum.BaiduMarketApp;
            base.AddDTO(dto);
        }

        public CloudUserAppDTO GetDTOByTUserId(string tUserId)
        {
            return GetDTOs("UserType=0 And CloudAppEnumTb.Code='" + CloudAppEnum.BaiduMarketApp + "'").FirstOrDefault(dto => dto.TUserId == tUserId);
        }

        /// <summary>
        /// Binds the user to the cloud user of the token, as joined to the organisation.
        /// </summary>
        public void JoinCloudApp(CloudUserTokenDTO tokenDto, string tUserId, string identify)
        {
            AddDTO(new CloudUserAppDTO
            {
                TUserId = tUserId,
                CloudUserId = tokenDto.cloudUserId,
                CloudUserName = tokenDto.cloudUserName,
                CloudAccessToken = tokenDto.cloudAccessToken ?? string.Empty,
                BindState = CloudBindStateEnum.Joined,
                Identify = identify
            });
        }
    }
}
