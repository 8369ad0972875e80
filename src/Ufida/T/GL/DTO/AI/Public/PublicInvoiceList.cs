using System;

namespace Ufida.T.GL.DTO.AI.Public
{
    /// <summary>
    /// One page of public invoices.
    /// </summary>
    [Serializable]
    public class PublicInvoiceList
    {
    }
}
