using System;

namespace Ufida.T.IR.DTO
{
    /// <summary>
    /// The card model of a tree-card screen.
    /// </summary>
    [Serializable]
    public class CardInfo
    {
    }
}
