namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// A drop-down list. As in ASP.NET, one with items always has a selection: the first item
    /// when none is selected.
    /// </summary>
    public class DropDownList : ListControl
    {
        public override int SelectedIndex
        {
            get
            {
                int index = base.SelectedIndex;
                if (index < 0 && this.Items.Count > 0)
                {
                    this.Items[0].Selected = true;
                    index = 0;
                }
                return index;
            }
            set { base.SelectedIndex = value; }
        }
    }
}
