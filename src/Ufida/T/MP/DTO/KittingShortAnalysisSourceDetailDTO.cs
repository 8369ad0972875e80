using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A detail row of the shortage analysis source voucher, held per user.
    /// </summary>
    [Serializable]
    public class KittingShortAnalysisSourceDetailDTO : DTO
    {
    }
}
