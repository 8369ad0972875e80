using Ufida.T.BAP.Web.Base;

namespace Ufida.T.BAP.Web.Voucher.VoucherSearch
{
    /// <summary>
    /// The controller of a voucher's or archive's search dialog; a subclass adds the scripts of its
    /// search.
    /// </summary>
    public class VoucherSearchController : ControllerBase
    {
        private readonly Base.Query.SearchManager searchManager = new Base.Query.SearchManager();

        /// <summary>
        /// The search form the page shows.
        /// </summary>
        protected Base.Query.SearchManager SearchManager
        {
            get { return searchManager; }
        }
    }
}
