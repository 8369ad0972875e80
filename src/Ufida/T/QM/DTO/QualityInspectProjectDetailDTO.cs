using System;

namespace Ufida.T.QM.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A detail (measured value) of an inspection project on a quality inspection voucher.
    /// </summary>
    [Serializable]
    public class QualityInspectProjectDetailDTO : DTO
    {
    }
}
