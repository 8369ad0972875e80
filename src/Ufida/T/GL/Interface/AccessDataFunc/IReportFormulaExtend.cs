namespace Ufida.T.GL.Interface.AccessDataFunc
{
    /// <summary>
    /// The extensions of the report formulas by the GL fetch-data functions.
    /// </summary>
    public interface IReportFormulaExtend
    {
    }
}
