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
        BatchImport
    }
}
