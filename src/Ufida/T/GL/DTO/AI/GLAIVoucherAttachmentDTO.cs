using System;

namespace Ufida.T.GL.DTO.AI
{
    /// <summary>
    /// An attachment (scanned invoice file) of an AI invoice voucher.
    /// </summary>
    [Serializable]
    public class GLAIVoucherAttachmentDTO
    {
        /// <summary>
        /// The attachment (AttachmentInfo.ID) the GL AI voucher was scanned from.
        /// </summary>
        public Guid IdAttachmentInfo { get; set; }

        public string UserId { get; set; }

        /// <summary>
        /// Why the upload or the scan of the attachment failed.
        /// </summary>
        public string ErrorMessage { get; set; }
    }
}
