using System;

namespace Ufida.T.GL.DTO.AI.json.Invoice
{
    /// <summary>
    /// The condition of an invoice query (download of the invoice PDF).
    /// </summary>
    [Serializable]
    public class QueryInvoiceConditionDTO
    {
    }
}
