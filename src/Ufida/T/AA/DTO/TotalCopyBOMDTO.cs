using System;

namespace Ufida.T.AA.DTO
{
    /// <summary>
    /// The total copy BOM DTO that IInventoryService.FindTotalUpdateParaById returns.
    /// </summary>
    [Serializable]
    public class TotalCopyBOMDTO : Ufida.T.EAP.Domains.DTO
    {
        /// <summary>
        /// The version of the BOM copied and the version the copies get.
        /// </summary>
        public string OldVersion { get; set; }

        public string NewVersion { get; set; }
    }
}
