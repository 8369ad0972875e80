using System.Web.UI.WebControls;

namespace Ufida.T.EAP.WebControls
{
    /// <summary>
    /// A text box that picks one or more archive entries (inventories, partners, ...) from a
    /// drop-down or a reference dialog; each lists only the entries that meet its where clause.
    /// </summary>
    public class MultiRefTextBox : TextBox
    {
        /// <summary>
        /// The condition of the entries the drop-down lists.
        /// </summary>
        public string DropDownWhere { get; set; }

        /// <summary>
        /// The condition of the entries the reference dialog lists.
        /// </summary>
        public string RefWhere { get; set; }
    }
}
