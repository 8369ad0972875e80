using System;

namespace Ufida.T.TUFO.FormReport.DTO
{
    /// <summary>
    /// 报表审核公式: a check formula of a template and the message shown when it fails.
    /// </summary>
    [Serializable]
    public class ReportFormulaCheckDTO
    {
        public string Formulas { get; set; } = string.Empty;

        public string ErrDescript { get; set; } = string.Empty;
    }
}
