using System;

namespace Ufida.T.GL.DTO.MultiColumnSet
{
    /// <summary>
    /// The column setting of a multi-column detail report.
    /// </summary>
    [Serializable]
    public class MultiColumnSetDTO
    {
    }
}
