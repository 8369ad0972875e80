using System;

namespace Ufida.T.EAP.Print.DTO
{
    /// <summary>
    /// A print template of a voucher or report, as the print service reads and stores it.
    /// </summary>
    [Serializable]
    public class PrintTemplateDTO
    {
    }
}
