namespace Ufida.T.TUFO.FormReport.Interface
{
    /// <summary>
    /// 报表公式引擎服务
    /// </summary>
    public interface IReportFormulaEngine
    {
    }
}
