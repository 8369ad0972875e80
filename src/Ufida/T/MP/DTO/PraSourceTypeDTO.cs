using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// The source voucher types material preparation reads.
    /// </summary>
    [Serializable]
    public class PraSourceTypeDTO : DTO
    {
    }
}
