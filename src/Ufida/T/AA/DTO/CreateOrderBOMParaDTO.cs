using System;

namespace Ufida.T.AA.DTO
{
    /// <summary>
    /// The create order BOM para DTO that IBOMService.GenerateOrderBOM takes.
    /// </summary>
    [Serializable]
    public class CreateOrderBOMParaDTO
    {
    }
}
