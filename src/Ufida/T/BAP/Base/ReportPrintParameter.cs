using System;

namespace Ufida.T.BAP.Base
{
    /// <summary>
    /// The parameter of a report handed to the print data query.
    /// </summary>
    [Serializable]
    public class ReportPrintParameter
    {
    }
}
