using System;

namespace Ufida.T.GL.DTO.AI.Public
{
    /// <summary>
    /// The condition public invoices are listed (and AI vouchers created) by.
    /// </summary>
    [Serializable]
    public class PublicInvoiceListCondition
    {
    }
}
