using System;

namespace Ufida.T.EAP.SystemObject.MelverelGrid
{
    /// <summary>
    /// The metadata of a grid's table (its columns), as the import templates use it.
    /// </summary>
    [Serializable]
    public class TableInfo
    {
    }
}
