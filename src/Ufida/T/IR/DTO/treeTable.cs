using System;

namespace Ufida.T.IR.DTO
{
    /// <summary>
    /// A tree of the nodes shown on the left of a tree-card or tree-list screen.
    /// </summary>
    [Serializable]
    public class treeTable
    {
    }
}
