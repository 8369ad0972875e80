namespace Ufida.T.TUFO.FormReport.Interface
{
    /// <summary>
    /// The types (groups) of the report formulas.
    /// </summary>
    public interface IReportFormulaType
    {
        /// <summary>
        /// 子系统的可参照公式类别
        /// </summary>
        System.Collections.Generic.List<Ufida.T.TUFO.FormReport.DTO.ReportFormulaTypeDTO> GetRefFormulaType(Ufida.T.TUFO.FormReport.DTO.ReportSubSysDTO subSys);

        System.Collections.Generic.List<Ufida.T.TUFO.FormReport.DTO.ReportFormulaTypeDTO> GetAllFormulaType();
    }
}
