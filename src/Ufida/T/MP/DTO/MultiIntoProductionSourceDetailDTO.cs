using System;

namespace Ufida.T.MP.DTO
{
    /// <summary>
    /// A source detail row of the multi-level production voucher.
    /// </summary>
    [Serializable]
    public class MultiIntoProductionSourceDetailDTO : MultiIntoProductionBaseDetailDTO
    {
    }
}
