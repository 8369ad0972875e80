/*
 * Copies a DropDownList's binding settings, text, selection and items into plain properties. The
 * base InjectFrom calls Convert once Id, Visible, Attributes and Style are filled.
 */
using Lanmeria.EAP.TSystem.Web.UI.WebControls;
using System.Collections.Generic;
using System.Linq;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class AspDropDownListResult : ControlResult<DropDownList>
    {
        public object DataSource { get; set; }
        public string DataTextField { get; set; }
        public string DataValueField { get; set; }
        public string Text { get; set; }
        public int SelectedIndex { get; set; }
        public List<ListItemResult> Items { get; set; }
        public bool Enabled { get; set; }
        public ListItemResult SelectedItem { get; set; }
        public string SelectedValue { get; set; }

        public override void Convert(DropDownList control)
        {
            // This is a reference assignment, so the result shares the control's data source
            // object and does not copy it.
            this.DataSource = control.DataSource;
            this.DataTextField = control.DataTextField;
            this.DataValueField = control.DataValueField;
            this.Text = control.Text;
            this.SelectedIndex = control.SelectedIndex;
            // Makes a new ListItemResult per item in collection order with Text, Value and
            // Enabled; an empty list gives an empty List.
            this.Items = control.Items.Cast<ListItem>().Select<ListItem, ListItemResult>(s => new ListItemResult() { Text = s.Text, Value = s.Value, Enabled = s.Enabled }).ToList();
            this.Enabled = control.Enabled;
            // When no item is selected, SelectedItem stays null instead of throwing; otherwise it
            // gets a separate copy of that item's Text, Value and Enabled.
            this.SelectedItem = control.SelectedItem == null ? null : new ListItemResult() { Text = control.SelectedItem.Text, Value = control.SelectedItem.Value, Enabled = control.SelectedItem.Enabled };
            this.SelectedValue = control.SelectedValue;
        }
    }
}
