using System;

namespace Ufida.T.GL.DTO.SalesCostTransform
{
    /// <summary>
    /// The sales-cost transfer (销售成本结转).
    /// </summary>
    [Serializable]
    public class SalesCostTransformDTO
    {
    }
}
