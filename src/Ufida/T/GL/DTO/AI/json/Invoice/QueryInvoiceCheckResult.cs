using System;

namespace Ufida.T.GL.DTO.AI.json.Invoice
{
    /// <summary>
    /// The polled state of the special-invoice check.
    /// </summary>
    [Serializable]
    public class QueryInvoiceCheckResult
    {
    }
}
