using System;

namespace Ufida.T.IR.DTO
{
    /// <summary>
    /// The toolbar of a tree-card or tree-list screen.
    /// </summary>
    [Serializable]
    public class toolBar
    {
    }
}
