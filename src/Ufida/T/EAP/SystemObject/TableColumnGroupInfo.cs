using System;

namespace Ufida.T.EAP.SystemObject
{
    /// <summary>
    /// A group of columns under one header of a grid table.
    /// </summary>
    [Serializable]
    public class TableColumnGroupInfo : MelverelGrid.TableColumnGroupInfo
    {
    }
}
