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
        /// The hint a cell of the column shows to the user.
        /// </summary>
        public string UserPrompt { get; set; }

        /// <summary>
        /// The client function called when a cell's value changes.
        /// </summary>
        public string OnValueChange { get; set; }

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
