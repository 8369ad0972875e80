/*
 * Declares the partner upload contract: IDXUpload plus replacing one partner with another and a
 * partner class lookup by class codes.
 */
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Data;
using Ufida.T.SM.Login.DTO;
using Ufida.T.SM.Login.UAPSetting.DTO;
using Ufida.T.SM.Login.UAPSetting.DTO.EbuAuthInfoSystem;

namespace Ufida.T.GL.Interface.AI
{
    public interface IDXPartner : IDXUpload
    {
        void ReplacePartners(PartnerDTO beReplacedPartner, PartnerDTO remainedPartner);
        System.Data.DataTable GetPartnerClassDataTable(List<string> classCodes);
    }
}
