using System;

namespace Ufida.T.GL.DTO.AI.json.Invoice
{
    /// <summary>
    /// An electronic-invoice issuing request of the open API (电子发票开票新接口).
    /// </summary>
    [Serializable]
    public class InvoiceOpenApi
    {
    }
}
