namespace Ufida.T.FW.Query.FilterControls
{
    /// <summary>
    /// The search form of a page: its conditions.
    /// </summary>
    public class SearchControl
    {
        private readonly FilterControlCollection filterControls = new FilterControlCollection();

        public FilterControlCollection FilterControls
        {
            get { return filterControls; }
        }
    }
}
