using System.Collections.Generic;
using Ufida.T.EAP.WF.DTO;

namespace Ufida.T.EAP.WF.Interface
{
    /// <summary>
    /// 审批服务: the workflow of documents, by business (voucher type) code and document ID.
    /// </summary>
    public interface IWFAuditService
    {
        /// <summary>
        /// All steps done, in order.
        /// </summary>
        IList<WFAuditLog> GetWFAuditLogs_All(string bizCode, string entityID);

        /// <summary>
        /// The steps waiting to be done.
        /// </summary>
        IList<WFTask> GetUnHandledWFTasks(string bizCode, string entityID);

        /// <summary>
        /// The users of each position (in its department, or in every department holding it).
        /// </summary>
        IList<DepPositionUsers> GetDepPositionUsers(List<WFAuditor> auditors);

        /// <summary>
        /// The names of the document's auditors, as printed.
        /// </summary>
        string GetAuditerNames(string bizCode, string entityID);

        /// <summary>
        /// Whether steps wait for the user to do them.
        /// </summary>
        bool CheckHasUnHandledWFTasksByUserID(string userId);

        /// <summary>
        /// Moves the user's steps to the user's new person; returns the documents that would then
        /// have no auditor (empty when none).
        /// </summary>
        string UpdateUser(string userId, object idPerson);
    }
}
