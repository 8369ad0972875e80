namespace Ufida.T.TUFO.FormReport.UIP
{
    /// <summary>
    /// 报表页面的操作类型 (the OperatorType of a report page's address).
    /// </summary>
    public enum OperatorType
    {
        Template,
        ReportData,
        TemplateType,
        ReportTemplate,
        Export,
        Import,
        DataFetch,
        RemoteQuery,
        FormReport,
        Manager,
        Update,
        Use
    }
}
