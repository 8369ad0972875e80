using System;

namespace Ufida.T.AA.FI.DTO
{
    /// <summary>
    /// A cash-flow item archive.
    /// </summary>
    [Serializable]
    public class CashFlowItemDTO
    {
    }
}
