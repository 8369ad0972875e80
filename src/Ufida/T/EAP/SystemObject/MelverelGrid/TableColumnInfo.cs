using System;

namespace Ufida.T.EAP.SystemObject.MelverelGrid
{
    /// <summary>
    /// A column of a grid table (IProcessService.SetMultiUnqualifiedReasonSelectColumn).
    /// </summary>
    [Serializable]
    public class TableColumnInfo
    {
    }
}
