using System;

namespace Ufida.T.QM.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A detail line of a quality inspection voucher.
    /// </summary>
    [Serializable]
    public class QualityInspectDetailDTO : DTO
    {
        /// <summary>
        /// How many inspection details are entered for the line.
        /// </summary>
        public int? InspectDetailCount { get; set; }
    }
}
