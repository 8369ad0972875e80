using System;

namespace Ufida.T.IR.DTO
{
    /// <summary>
    /// The request of a tree-card screen (plans, schemes) that each ITreeCard call reads and writes back into.
    /// </summary>
    [Serializable]
    public class TreeCardRequestContext
    {
    }
}
