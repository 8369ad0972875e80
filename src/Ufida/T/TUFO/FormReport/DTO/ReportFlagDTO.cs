namespace Ufida.T.TUFO.FormReport.DTO
{
    /// <summary>
    /// 报表标志: how a report came to be and in which state it is kept (the template's own flag,
    /// REPORT_TEMPLATE, for the menus of a template).
    /// </summary>
    public enum ReportFlagDTO
    {
        /// <summary>
        /// 已计算未存数据
        /// </summary>
        CalculatedNoData,

        /// <summary>
        /// 动态报表
        /// </summary>
        Dynamic,

        /// <summary>
        /// 草稿
        /// </summary>
        Draft,

        /// <summary>
        /// 已计算
        /// </summary>
        Imputed,

        /// <summary>
        /// 从文件导入
        /// </summary>
        FromFileImport,

        /// <summary>
        /// 批量导入
        /// </summary>
        BatchReport,

        /// <summary>
        /// 普通报表
        /// </summary>
        NormalReport,

        /// <summary>
        /// 临时报表
        /// </summary>
        Temporary,

        /// <summary>
        /// 导入的cll报表
        /// </summary>
        CllSaved,

        /// <summary>
        /// 导入的cll报表数据
        /// </summary>
        CllDateSaved,

        /// <summary>
        /// 作废报表
        /// </summary>
        CancelReport,

        /// <summary>
        /// 会计报表
        /// </summary>
        Accounting,

        /// <summary>
        /// 内部报表
        /// </summary>
        IB,

        /// <summary>
        /// 系统报表
        /// </summary>
        SystemReports,

        /// <summary>
        /// 报表模板
        /// </summary>
        REPORT_TEMPLATE
    }
}
