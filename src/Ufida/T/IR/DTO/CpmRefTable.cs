using System;

namespace Ufida.T.IR.DTO
{
    /// <summary>
    /// A reference table shown in a panel of a tree-card or tree-list screen.
    /// </summary>
    [Serializable]
    public class CpmRefTable
    {
    }
}
