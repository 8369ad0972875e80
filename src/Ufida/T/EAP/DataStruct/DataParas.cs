using System;

namespace Ufida.T.EAP.DataStruct
{
    /// <summary>
    /// The query of a reference (参照) grid's data: what to load, for whom, and which page.
    /// </summary>
    [Serializable]
    public class DataParas
    {
        public string DataSourceKey { get; set; }

        public string CategoryData { get; set; }

        public string CategoryTree { get; set; }

        public string UserId { get; set; }

        /// <summary>
        /// The column-set solution whose layout the grid shows.
        /// </summary>
        public string ColumnKey { get; set; }

        public string MustShowField { get; set; }

        public string CodeFilterValue { get; set; }

        public string RefControlText { get; set; }

        public string Where { get; set; }

        public bool IsLoadAll { get; set; }

        public bool IsSelectGrid { get; set; }

        public int CurrentPage { get; set; }

        public int PageSize { get; set; }

        public bool IsFirst { get; set; }

        public string DBAccount { get; set; }

        public string Search { get; set; }

        public string Mode { get; set; }
    }
}
