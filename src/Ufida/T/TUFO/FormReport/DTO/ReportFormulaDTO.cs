using System;

namespace Ufida.T.TUFO.FormReport.DTO
{
    /// <summary>
    /// A function the report formulas can call, by name.
    /// </summary>
    [Serializable]
    public class ReportFormulaDTO
    {
        public string FormulaName { get; set; }
    }
}
