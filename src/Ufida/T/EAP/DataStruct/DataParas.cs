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

        /// <summary>
        /// The menu the reference is opened from, and its business code.
        /// </summary>
        public string menuCode { get; set; }

        public string BussCode { get; set; }

        /// <summary>
        /// The reference's own SQL (a custom query), and the condition of its extending control.
        /// </summary>
        public string CustomDefined { get; set; }

        public string ExtendControlWhere { get; set; }

        /// <summary>
        /// The codes of the end nodes the tree is limited to.
        /// </summary>
        public string EndCodeValues { get; set; }

        /// <summary>
        /// Whether disabled records are listed, only end nodes are shown, and middle nodes may be chosen.
        /// </summary>
        public bool IncludeDisabled { get; set; }

        public bool OnlyDisplayEndNode { get; set; }

        public bool MidNodeAsOpe { get; set; }
    }
}
