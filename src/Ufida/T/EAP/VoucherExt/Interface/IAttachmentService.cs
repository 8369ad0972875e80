using System.Collections.Generic;
using Ufida.T.EAP.VoucherExt.DTO;

namespace Ufida.T.EAP.VoucherExt.Interface
{
    /// <summary>
    /// The attachments of vouchers: their records and their file content, read and written in
    /// blocks through a content stream.
    /// </summary>
    public interface IAttachmentService
    {
        AttachmentInfo GetAttachment(string id);

        IList<AttachmentInfo> GetAttachmentListByAssociateID(string associateID);

        void UploadAttachment(AttachmentInfo attachmentInfo);

        int DeleteAttachment(string id);

        void UpdateViewCount(string id);

        void UpdateDownloadCount(string id);

        byte[] GetAttachmentFileContent(string id);

        /// <summary>
        /// Opens the attachment's content for reading, or for writing when forWrite.
        /// </summary>
        object CreateFileContentStream(AttachmentInfo attachmentInfo, bool forWrite);

        int ReadFileContent(object fileContentStream, byte[] buffer, int offset, int count);

        void WriteFileContent(object fileContentStream, byte[] buffer, int offset, int count);

        void CloseFileContentStream(object fileContentStream);
    }
}
