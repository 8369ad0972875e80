using System;

namespace Ufida.T.MP.DTO
{
    /// <summary>
    /// A destination detail row of the multi-level production voucher.
    /// </summary>
    [Serializable]
    public class MultiIntoProductionDestDetailDTO : MultiIntoProductionBaseDetailDTO
    {
    }
}
