namespace Ufida.T.GL.Interface.TUFOFormula
{
    /// <summary>
    /// 报表公式适配器
    /// </summary>
    public interface IReportFormulaAdapter
    {
        /// <summary>
        /// 替换和调用报表公式
        /// </summary>
        /// <param name="formula">报表公式</param>
        /// <returns>执行结果</returns>
        string Invoke(string formula);

        /// <summary>
        /// 验证公式
        /// </summary>
        /// <param name="formula">报表公式</param>
        /// <returns>验证结果</returns>
        bool VerifyFormula(string formula);
    }
}
