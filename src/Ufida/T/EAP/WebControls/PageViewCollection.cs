using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;

namespace Ufida.T.EAP.WebControls
{
    /// <summary>
    /// The page views of a MultiPage: adding or clearing them adds them to, or removes them from,
    /// the MultiPage's controls.
    /// </summary>
    public class PageViewCollection : IEnumerable<PageView>
    {
        private readonly Control owner;

        public PageViewCollection(Control owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return Views().Count; }
        }

        public PageView this[int index]
        {
            get { return Views()[index]; }
        }

        public void Add(PageView view)
        {
            owner.Controls.Add(view);
        }

        public void Clear()
        {
            foreach (PageView view in Views())
            {
                owner.Controls.Remove(view);
            }
        }

        public IEnumerator<PageView> GetEnumerator()
        {
            return Views().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private List<PageView> Views()
        {
            return owner.Controls.OfType<PageView>().ToList();
        }
    }
}
