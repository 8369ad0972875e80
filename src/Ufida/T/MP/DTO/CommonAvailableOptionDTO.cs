using System;

namespace Ufida.T.MP.DTO
{
    /// <summary>
    /// The available-quantity option of MRP and multi-level production runs (IMRPAvailableOption, IMipVoucherService).
    /// </summary>
    [Serializable]
    public class CommonAvailableOptionDTO : AvailableOptionDTO
    {
    }
}
