using System;
using System.Collections.Generic;
using System.Data;

namespace Ufida.T.EAP.SystemObject
{
    /// <summary>
    /// A toolbar button of a menu's page as the operation service gives it: its function name and
    /// its title; as a row of the operation table (Id, Title, ToolTip) also its image or control
    /// (ToolTip) and its sub-buttons.
    /// </summary>
    [Serializable]
    public class ToolButtonInfo
    {
        private List<ToolButtonInfo> items = new List<ToolButtonInfo>();

        public string Name { get; set; }

        public string Title { get; set; }

        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// 按钮图片或下拉控件的路径
        /// </summary>
        public string ToolTip { get; set; } = string.Empty;

        /// <summary>
        /// 子按钮
        /// </summary>
        public List<ToolButtonInfo> Items
        {
            get { return items; }
            set { items = value ?? new List<ToolButtonInfo>(); }
        }

        /// <summary>
        /// Takes the button from a row of the operation table (the columns it has of Id, Title
        /// and ToolTip).
        /// </summary>
        public void SetData(DataRow row)
        {
            ID = Column(row, "Id");
            Title = Column(row, "Title");
            ToolTip = Column(row, "ToolTip");
        }

        private static string Column(DataRow row, string name)
        {
            return row.Table.Columns.Contains(name) ? Convert.ToString(row[name]) : string.Empty;
        }
    }
}
