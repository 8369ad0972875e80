using System;

namespace Ufida.T.IR.DTO
{
    /// <summary>
    /// The request of a tree-list screen that each ITreeList call reads.
    /// </summary>
    [Serializable]
    public class CpmGoalRequestContext
    {
    }
}
