using System;

namespace Ufida.T.AA.DR.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A price balance (scale) setting of a store: the scale, its barcode and the goods it weighs.
    /// </summary>
    [Serializable]
    public class PriceBalDTO : DTO
    {
    }
}
