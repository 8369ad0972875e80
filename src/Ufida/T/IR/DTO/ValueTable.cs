using System;

namespace Ufida.T.IR.DTO
{
    /// <summary>
    /// A table of values of a tree-card screen.
    /// </summary>
    [Serializable]
    public class ValueTable
    {
    }
}
