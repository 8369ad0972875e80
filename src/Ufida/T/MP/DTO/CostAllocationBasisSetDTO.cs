using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// The allocation basis a costing object uses (ICostAllocationBasisSetService).
    /// </summary>
    [Serializable]
    public class CostAllocationBasisSetDTO : DTO
    {
    }
}
