using System.Web.UI.WebControls;
using Smart.Web.UI.WebControls;

namespace Ufida.T.EAP.WebControls.Grid
{
    /// <summary>
    /// A grid column whose cells are chosen from a drop-down list (its ControlEditor); the chosen
    /// item's value goes to the IDColumn, its text to the column itself.
    /// </summary>
    public class ComboColumn : SmartGridColumn
    {
        public ComboColumn()
        {
            this.ControlEditor = new DropDownList();
        }

        public ComboColumn(string columnName, string headerText)
            : base(columnName, headerText)
        {
            this.ControlEditor = new DropDownList();
        }

        /// <summary>
        /// The items of the drop-down list.
        /// </summary>
        public ListItemCollection Items
        {
            get { return ((DropDownList)this.ControlEditor).Items; }
        }
    }
}
