using Ufida.T.FW.Query.FilterControls;

namespace Ufida.T.BAP.Web.Base.Query
{
    /// <summary>
    /// The search form a search (or batch insert) page shows.
    /// </summary>
    public class SearchManager
    {
        private readonly SearchControl searchControl = new SearchControl();

        public SearchControl SearchControl
        {
            get { return searchControl; }
        }
    }
}
