namespace Ufida.T.ST.Report.Interface
{
    /// <summary>
    /// 账龄区间设置所用的账龄分析服务: the age analysis service of the GL reports, under the name
    /// the stock pages use.
    /// </summary>
    public interface IAgeAnalysisSumRpt : Ufida.T.GL.Report.Interface.IAgeAnalysisSumRpt
    {
    }
}
