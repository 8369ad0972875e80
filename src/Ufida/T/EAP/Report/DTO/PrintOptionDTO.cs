using System;

namespace Ufida.T.EAP.Report.DTO
{
    /// <summary>
    /// The print option of a report: the columns to print and their order.
    /// </summary>
    [Serializable]
    public class PrintOptionDTO
    {
    }
}
