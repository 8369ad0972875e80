namespace Ufida.T.TUFO.FormReport.DTO
{
    /// <summary>
    /// 关键字数据类型
    /// </summary>
    public enum ReportKeyWordsDataTypeDTO
    {
        DataInt,
        String,
        Variable,
        PresetValue,
        WorkArea,
        BatchImport,
        Int,
        ReportDataDef,
        QueryCreate,
        ExportExcel,
        REPORT_KEY_CLASS_VARIANT
    }
}
