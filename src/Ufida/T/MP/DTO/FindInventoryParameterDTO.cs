using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// The inventory conditions a material preparation voucher is filled from (IPraVoucherService.Convert).
    /// </summary>
    [Serializable]
    public class FindInventoryParameterDTO : DTO
    {
    }
}
