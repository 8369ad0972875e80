// Stand-in for the business objects of the collaboration platform (伙伴协同, the WCB cloud
// service), which are not rebuilt: see CollaborationBp.cs. Nothing is sent to the platform.
using System.Collections.Generic;
using Lanmeria.T.WCB.DTO.Invite;

namespace Lanmeria.T.WCB.BP
{
    /// <summary>
    /// Uploads to the platform: the account's collaboration data, invited partners, the
    /// organisation.
    /// </summary>
    public class UpLoadBP
    {
        public void UpLoadCollaborationData()
        {
        }

        public void Invite(List<BCSPlatformPartnerDTO> bCSPlatformPartnerDTOs, BCSPlatformAppEnum bCSPlatformAppEnum)
        {
        }

        public void CancelInvite(List<BCSPlatformPartnerContactDTO> bCSPlatformPartnerContactDTOs, BCSPlatformAppEnum bCSPlatformAppEnum)
        {
        }

        public void DisbandOrganization()
        {
        }
    }
}
