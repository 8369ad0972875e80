namespace Ufida.T.TUFO.FormReport.DTO
{
    /// <summary>
    /// 模板变化标志: whether a report sheet's data is to be written again over its file (Changed)
    /// or the file holds it.
    /// </summary>
    public enum TemplateChangeFlagDTO
    {
        NotChanged,

        NoChanged,

        Changed,

        DataChange
    }
}
