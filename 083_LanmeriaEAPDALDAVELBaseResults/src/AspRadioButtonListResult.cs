/*
 * Copies a RadioButtonList's selection, enabled flag, binding settings and items into plain
 * properties. The base InjectFrom calls Convert after filling Id, Visible, Attributes and Style.
 */
using Lanmeria.EAP.TSystem.Web.UI.WebControls;
using System.Collections.Generic;
using System.Linq;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class AspRadioButtonListResult : ControlResult<RadioButtonList>
    {
        public string SelectedValue { get; set; }
        public bool Enabled { get; set; }
        public List<ListItemResult> Items { get; set; }
        public int SelectedIndex { get; set; }
        public object DataSource { get; set; }
        public string DataTextField { get; set; }
        public string DataValueField { get; set; }

        public override void Convert(RadioButtonList control)
        {
            // SelectedValue and SelectedIndex are read separately, so both show the control's
            // selection at the moment Convert runs.
            this.SelectedValue = control.SelectedValue;
            this.SelectedIndex = control.SelectedIndex;
            this.Enabled = control.Enabled;
            this.DataValueField = control.DataValueField;
            this.DataTextField = control.DataTextField;
            // A reference assignment: the result shares the data source object.
            this.DataSource = control.DataSource;
            // Makes one new ListItemResult per item in collection order, holding only Text, Value
            // and Enabled; no items gives an empty list.
            this.Items = control.Items.Cast<ListItem>().Select<ListItem, ListItemResult>(s => new ListItemResult() { Text = s.Text, Value = s.Value, Enabled = s.Enabled }).ToList();
        }
    }
}
