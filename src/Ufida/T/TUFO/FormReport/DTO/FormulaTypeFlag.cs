namespace Ufida.T.TUFO.FormReport.DTO
{
    /// <summary>
    /// 公式类别: the type of a group of formulas in a template sheet's formula text (the type
    /// attribute of its Formula nodes, in lower case).
    /// </summary>
    public enum FormulaTypeFlag
    {
        /// <summary>
        /// 规则公式
        /// </summary>
        UIFormula,

        /// <summary>
        /// 固定公式
        /// </summary>
        Formula,

        /// <summary>
        /// 用户自定义公式
        /// </summary>
        FormulaImproted,

        /// <summary>
        /// 日期函数
        /// </summary>
        DateFunc,

        /// <summary>
        /// 关键字函数
        /// </summary>
        KeyFunc,

        /// <summary>
        /// 取数函数
        /// </summary>
        AssistFunc,

        /// <summary>
        /// 本表取数
        /// </summary>
        LocalData,

        /// <summary>
        /// 他表取数
        /// </summary>
        OtherData
    }
}
