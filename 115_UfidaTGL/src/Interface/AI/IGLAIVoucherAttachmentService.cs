/*
 * Declares entity, find and print-count services for voucher attachments, plus paged listing and
 * deletion.
 */
using Ufida.T.GL.DTO.AI;
using Ufida.T.EAP.Data;
using Ufida.T.BAP.Base;


namespace Ufida.T.GL.Interface.AI
{
    /// <summary>
    /// Summary description for IGLAIVoucherAttachmentService
    /// </summary>
    public interface IGLAIVoucherAttachmentService :
        IPrintCount<GLAIVoucherAttachmentDTO>,
        IEntityFindService<GLAIVoucherAttachmentDTO>,
        IEntityService<GLAIVoucherAttachmentDTO>
    {
        /// <summary>
        /// page and pageSize choose the slice; totalCount and totalPage come back as out values, so
        /// one call gives what a pager needs.
        /// </summary>
        UFTable GetAttachmentTable(int page, int pageSize, out int totalCount, out int totalPage);
        UFTable GetAttachmentTableForView(int page, int pageSize, out int totalCount, out int totalPage);
        void DeleteAttachmentbyCurrentUser();
        int DeleteAttachment(string id);
    }
}
