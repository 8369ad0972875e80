using System;

namespace Ufida.T.EAP.VoucherExt.DTO
{
    /// <summary>
    /// An attachment of a voucher (e.g. an invoice image that the GL AI voucher service scans).
    /// </summary>
    [Serializable]
    public class AttachmentInfo
    {
    }
}
