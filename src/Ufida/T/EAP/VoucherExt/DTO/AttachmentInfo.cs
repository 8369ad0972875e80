using System;

namespace Ufida.T.EAP.VoucherExt.DTO
{
    /// <summary>
    /// An attachment of a voucher (e.g. an invoice image that the GL AI voucher service scans).
    /// </summary>
    [Serializable]
    public class AttachmentInfo
    {
        public Guid ID { get; set; }

        /// <summary>
        /// The voucher the attachment belongs to: its template, its DTO property and its id.
        /// </summary>
        public string TemplateName { get; set; }

        public string DTOProp { get; set; }

        public string AssociateID { get; set; }

        public string Creater { get; set; }

        public DateTime CreateTime { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// The file's extension (".jpg").
        /// </summary>
        public string FileType { get; set; }

        public long FileSize { get; set; }

        public byte[] FileContent { get; set; }

        public int ViewCount { get; set; }

        public int DownloadCount { get; set; }

        /// <summary>
        /// Where the file is stored (an OSS address for uploads to the cloud).
        /// </summary>
        public string UploadPath { get; set; }
    }
}
