using System;
using Lanmeria.TP.EAP.Cloud.DTO;

namespace Lanmeria.TP.EAP.Cloud.BE
{
    /// <summary>
    /// The cloud organisation of an account, kept in the account's eap_accinformation rows
    /// (CloudAppBE): the organisation, its name, unique code, state and last update time.
    /// </summary>
    public class AccountInfoBE
    {
        public AccountInfoDTO GetAccountInfoDTOByDataSource(string dataSource)
        {
            CloudAppDTO app = new CloudAppBE(dataSource).FindCloudAppDTO();
            return new AccountInfoDTO
            {
                OrgId = app.OrgId,
                OrgName = app.OrgName,
                OrgUniqueCode = app.OrgUniqueCode,
                State = app.State,
                LastSyncTime = app.LastUpdateTime
            };
        }

        /// <summary>
        /// The rows are those of the account, so adding writes them as updating does.
        /// </summary>
        public void AddDTO(string dataSource, AccountInfoDTO dto)
        {
            UpdateDTO(dataSource, dto);
        }

        /// <summary>
        /// Writes the organisation, its name, unique code and state, keeps the organisation key,
        /// and sets the last update time (now, when none is given).
        /// </summary>
        public void UpdateDTO(string dataSource, AccountInfoDTO dto)
        {
            CloudAppBE be = new CloudAppBE(dataSource);
            CloudAppDTO app = new CloudAppDTO
            {
                OrgId = dto.OrgId,
                OrgKey = be.FindCloudAppDTO().OrgKey,
                OrgName = dto.OrgName,
                OrgUniqueCode = dto.OrgUniqueCode,
                State = dto.State
            };
            be.UpdateCloudAppDTO(app);
            if (dto.LastSyncTime.HasValue)
            {
                be.UpdateLastUpdateTime(dto.LastSyncTime.Value);
            }
        }
    }
}
