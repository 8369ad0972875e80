using System;
using System.Collections;
using System.Collections.Generic;

namespace Ufida.T.EAP.SystemObject.MelverelGrid
{
    /// <summary>
    /// The metadata of a grid's table (its columns), as the import templates use it.
    /// </summary>
    [Serializable]
    public class TableInfo : Ufida.T.EAP.Domains.DTO
    {
        private List<TableColumnInfo> columns = new List<TableColumnInfo>();

        public TableInfo()
        {
            Visible = true;
            Enable = true;
        }

        public List<TableColumnInfo> Columns
        {
            get { return columns; }
            set { columns = value ?? new List<TableColumnInfo>(); }
        }

        /// <summary>
        /// The column groups under the table's header.
        /// </summary>
        public List<TableColumnGroupInfo> ColumnGroups { get; set; } = new List<TableColumnGroupInfo>();

        public string Title { get; set; }

        public bool Visible { get; set; }

        public bool Enable { get; set; }

        /// <summary>
        /// The DTO field that holds the table's rows (e.g. an import's "ImportDataDetails").
        /// </summary>
        public string ParentFieldName { get; set; }

        /// <summary>
        /// The DTO class of the table's rows.
        /// </summary>
        public string DtoName { get; set; }

        /// <summary>
        /// A copy of the table as grid metadata alone (this base type, whatever the table's own
        /// type), with copies of its columns, so the copy can be changed without changing the
        /// table.
        /// </summary>
        public object CloneBase()
        {
            TableInfo copy = new TableInfo();
            copy.ID = ID;
            copy.Code = Code;
            copy.Name = Name;
            copy.Title = Title;
            copy.Visible = Visible;
            copy.Enable = Enable;
            copy.DynamicPropertyKeys = new ArrayList(DynamicPropertyKeys);
            copy.DynamicPropertyValues = new ArrayList(DynamicPropertyValues);
            foreach (TableColumnInfo column in columns)
            {
                copy.columns.Add((TableColumnInfo)column.Clone());
            }
            return copy;
        }
    }
}
