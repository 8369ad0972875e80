using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// The base of the available-quantity options that IAvailableOptionService saves and selects per voucher type.
    /// </summary>
    [Serializable]
    public class AvailableOptionDTO : DTO
    {
    }
}
