namespace Lanmeria.TP.EAP.Translate.DTO
{
    /// <summary>
    /// 取单据结构的范围(EntityStruFilter.FilterScope)
    /// </summary>
    public static class FilterScope
    {
        /// <summary>
        /// 表头
        /// </summary>
        public const string HEAD = "Head";
        /// <summary>
        /// 表体
        /// </summary>
        public const string DETAIL = "Detail";
        /// <summary>
        /// 表头及表体
        /// </summary>
        public const string HEADANDDETAIL = "HeadAndDetail";
    }
}
