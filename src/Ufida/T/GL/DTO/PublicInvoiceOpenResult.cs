using System;

namespace Ufida.T.GL.DTO
{
    /// <summary>
    /// The result of opening (or cancelling) the public invoice service for an application.
    /// </summary>
    [Serializable]
    public class PublicInvoiceOpenResult
    {
    }
}
