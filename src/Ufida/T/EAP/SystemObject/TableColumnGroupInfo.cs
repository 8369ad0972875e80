using System;

namespace Ufida.T.EAP.SystemObject
{
    /// <summary>
    /// A group of columns under one header of a grid table.
    /// </summary>
    [Serializable]
    public class TableColumnGroupInfo : MelverelGrid.TableColumnGroupInfo
    {
        /// <summary>
        /// The group this one is under; null at the top.
        /// </summary>
        public TableColumnGroupInfo Parent { get; set; }

        /// <summary>
        /// The ID of a leaf group's column.
        /// </summary>
        public object ColumnID { get; set; }
    }
}
