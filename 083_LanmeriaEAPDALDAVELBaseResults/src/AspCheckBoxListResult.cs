/*
 * Copies a CheckBoxList's enabled flag and its items into plain objects, through the base
 * InjectFrom pipeline.
 */
using Lanmeria.EAP.TSystem.Web.UI.WebControls;
using System.Collections.Generic;
using System.Linq;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class AspCheckBoxListResult : ControlResult<CheckBoxList>
    {
        public List<ListItemResult> Items { get; set; }
        public bool Enabled { get; set; }

        public override void Convert(CheckBoxList control)
        {
            this.Enabled = control.Enabled;
            // Makes one new ListItemResult per item, in collection order, holding only Text, Value
            // and Enabled, so selection state is not kept; no items gives an empty, non-null list.
            this.Items = control.Items.Cast<ListItem>().Select<ListItem, ListItemResult>(s => new ListItemResult() { Text = s.Text, Value = s.Value, Enabled = s.Enabled }).ToList();
        }
    }
}
