using System;

namespace Ufida.T.AA.DTO
{
    /// <summary>
    /// The total copy BOM DTO that IInventoryService.FindTotalUpdateParaById returns.
    /// </summary>
    [Serializable]
    public class TotalCopyBOMDTO
    {
    }
}
