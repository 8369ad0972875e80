using System.Collections;

namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// One page of a data source (ASP.NET's own paging), and whether the source was built by the
    /// control itself from the data the client posted back.
    /// </summary>
    public sealed class PagedDataSource
    {
        private readonly System.Web.UI.WebControls.PagedDataSource source = new System.Web.UI.WebControls.PagedDataSource();

        public bool SmartCreated { get; set; }

        public IEnumerable DataSource
        {
            get { return this.source.DataSource; }
            set { this.source.DataSource = value; }
        }

        public int CurrentPageIndex
        {
            get { return this.source.CurrentPageIndex; }
            set { this.source.CurrentPageIndex = value; }
        }

        public int PageSize
        {
            get { return this.source.PageSize; }
            set { this.source.PageSize = value; }
        }

        public bool AllowPaging
        {
            get { return this.source.AllowPaging; }
            set { this.source.AllowPaging = value; }
        }

        public bool AllowCustomPaging
        {
            get { return this.source.AllowCustomPaging; }
            set { this.source.AllowCustomPaging = value; }
        }

        public int VirtualCount
        {
            get { return this.source.VirtualCount; }
            set { this.source.VirtualCount = value; }
        }

        public bool IsPagingEnabled
        {
            get { return this.source.IsPagingEnabled; }
        }

        public bool IsCustomPagingEnabled
        {
            get { return this.source.IsCustomPagingEnabled; }
        }

        public int PageCount
        {
            get { return this.source.PageCount; }
        }

        public int Count
        {
            get { return this.source.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return this.source.GetEnumerator();
        }
    }
}
