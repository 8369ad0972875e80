using System;

namespace Ufida.T.IR.DTO
{
    /// <summary>
    /// The grid data of a tree-card or tree-list screen.
    /// </summary>
    [Serializable]
    public class ListTable
    {
    }
}
