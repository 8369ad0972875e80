namespace Ufida.T.TUFO.FormReport.DTO
{
    /// <summary>
    /// 模板格式标志
    /// </summary>
    public enum TemplateFlagDTO
    {
        BILLONE,
        FormTemplate,
        Saved
    }
}
