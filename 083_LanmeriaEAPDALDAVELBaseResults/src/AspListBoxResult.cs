/*
 * Copies a ListBox's enabled flag, selected value, binding settings and items into plain
 * properties, through the base InjectFrom pipeline.
 */
using Lanmeria.EAP.TSystem.Web.UI.WebControls;
using System.Collections.Generic;
using System.Linq;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class AspListBoxResult : ControlResult<ListBox>
    {
        public List<ListItemResult> Items { get; set; }
        public bool Enabled { get; set; }
        public string SelectedValue { get; set; }
        public object DataSource { get; set; }
        public string DataTextField { get; set; }
        public string DataValueField { get; set; }

        public override void Convert(ListBox control)
        {
            this.Enabled = control.Enabled;
            this.SelectedValue = control.SelectedValue;
            // The same data source object is referenced here, not copied, so later changes to it
            // are visible through this property.
            this.DataSource = control.DataSource;
            this.DataTextField = control.DataTextField;
            this.DataValueField = control.DataValueField;
            // Makes one new ListItemResult per item in collection order, with Text, Value and
            // Enabled only; no items gives an empty list.
            this.Items = control.Items.Cast<ListItem>().Select<ListItem, ListItemResult>(s => new ListItemResult() { Text = s.Text, Value = s.Value, Enabled = s.Enabled }).ToList();

        }
    }
}
