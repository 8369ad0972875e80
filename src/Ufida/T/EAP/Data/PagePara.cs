using System;

namespace Ufida.T.EAP.Data
{
    /// <summary>
    /// The paging of a table a service returns: the rows in all, the rows a page and the pages.
    /// </summary>
    [Serializable]
    public class PagePara
    {
        public int TotalCount { get; set; }

        public int PerPageSize { get; set; }

        public int TotalPageNum { get; set; }
    }
}
