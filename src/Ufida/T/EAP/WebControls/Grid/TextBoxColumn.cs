using Smart.Web.UI.WebControls;

namespace Ufida.T.EAP.WebControls.Grid
{
    /// <summary>
    /// A grid column of text values.
    /// </summary>
    public class TextBoxColumn : SmartGridColumn
    {
        public TextBoxColumn()
        {
        }

        public TextBoxColumn(string columnName, string headerText)
            : base(columnName, headerText)
        {
        }

        /// <summary>
        /// The least and greatest value a cell takes (the client checks them).
        /// </summary>
        public string MinValue { get; set; }

        public string MaxValue { get; set; }

        /// <summary>
        /// The hint a cell of the column shows to the user.
        /// </summary>
        public string UserPrompt { get; set; }

        /// <summary>
        /// Whether a cell may hold zero.
        /// </summary>
        public bool AllowZero { get; set; }

        /// <summary>
        /// The reference a cell's value is chosen from, and the field of it the cell shows.
        /// </summary>
        public string RefDataSource { get; set; }

        public string RefLinkField { get; set; }

        /// <summary>
        /// The client function called when a cell's value changes.
        /// </summary>
        public string OnValueChange { get; set; }

        /// <summary>
        /// The column's header text and its name (ColumnName).
        /// </summary>
        public string Title
        {
            get { return this.HeaderText; }
            set { this.HeaderText = value; }
        }

        public string Name
        {
            get { return this.ColumnName; }
            set { this.ColumnName = value; }
        }

        /// <summary>
        /// Whether the user may edit the column's cells (the column is not read-only).
        /// </summary>
        public bool AllowEdit
        {
            get { return !this.ReadOnly; }
            set { this.ReadOnly = !value; }
        }
    }
}
