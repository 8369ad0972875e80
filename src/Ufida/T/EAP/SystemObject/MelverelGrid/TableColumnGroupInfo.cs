using System;
using System.Collections.Generic;

namespace Ufida.T.EAP.SystemObject.MelverelGrid
{
    /// <summary>
    /// A group of columns under one header of a grid table; a leaf group stands for one column.
    /// </summary>
    [Serializable]
    public class TableColumnGroupInfo : Ufida.T.EAP.Domains.DTO
    {
        public string Title { get; set; }

        public bool IsLeafColumn { get; set; }

        /// <summary>
        /// The column of a leaf group.
        /// </summary>
        public TableColumnInfo Column { get; set; }

        /// <summary>
        /// The groups under this one.
        /// </summary>
        public List<TableColumnGroupInfo> ColumnGroups { get; set; } = new List<TableColumnGroupInfo>();

        /// <summary>
        /// The group's depth (0 at the top) and the ID of the group it is under.
        /// </summary>
        public int ColumnLevel { get; set; }

        public object ParentGroupID { get; set; }

        /// <summary>
        /// The group's place among its siblings.
        /// </summary>
        public int ColIndex { get; set; }

        public bool Visible { get; set; } = true;
    }
}
