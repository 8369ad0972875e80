using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// The material preparation voucher (IPraMaterial).
    /// </summary>
    [Serializable]
    public class PraMaterialDTO : DTO
    {
    }
}
