namespace Ufida.T.TUFO.FormReport.UIP
{
    /// <summary>
    /// 解压状态 of an imported zip (ImportFileUnZipHelper).
    /// </summary>
    public enum UnZipFlag
    {
        /// <summary>
        /// 已解压 (read from a stream): its data file found, its keywords not yet made complete
        /// </summary>
        Begin,

        /// <summary>
        /// 可导入 (read from a stream): the data file and its keywords complete
        /// </summary>
        Complete,

        /// <summary>
        /// 可导入 (an uploaded file): its KeyWords.xml names its data file
        /// </summary>
        XmlHasReportData,

        /// <summary>
        /// 无关键字文件: the zip holds no KeyWords.xml naming its data file (nor, without one, a
        /// single data file), or no zip at all
        /// </summary>
        FileSuffixError
    }
}
