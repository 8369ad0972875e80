using System;

namespace Ufida.T.GL.DTO.AI
{
    /// <summary>
    /// An invoice request (开票申请) of the mobile invoice-request service.
    /// </summary>
    [Serializable]
    public class InvoiceRequestDTO
    {
    }
}
