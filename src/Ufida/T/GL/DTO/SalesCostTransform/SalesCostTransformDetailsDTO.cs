using System;

namespace Ufida.T.GL.DTO.SalesCostTransform
{
    /// <summary>
    /// The totals of the sales-cost transfer details.
    /// </summary>
    [Serializable]
    public class SalesCostTransformDetailsDTO
    {
    }
}
