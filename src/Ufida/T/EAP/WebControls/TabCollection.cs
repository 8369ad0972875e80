using System.Collections.ObjectModel;

namespace Ufida.T.EAP.WebControls
{
    /// <summary>
    /// The tabs of a TabStrip, in their order; a tab added becomes a control of the strip.
    /// </summary>
    public class TabCollection : Collection<Tab>
    {
        private readonly TabStrip owner;

        public TabCollection(TabStrip owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, Tab item)
        {
            base.InsertItem(index, item);
            owner.Controls.AddAt(index, item);
        }

        protected override void RemoveItem(int index)
        {
            owner.Controls.Remove(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            owner.Controls.Clear();
            base.ClearItems();
        }
    }
}
