using System;

namespace Ufida.T.EAP.WF.DTO
{
    /// <summary>
    /// 审批记录: one step done in the workflow of a document.
    /// </summary>
    [Serializable]
    public class WFAuditLog
    {
        public DateTime AuditTime { get; set; }

        public string AuditorID { get; set; }

        public string AuditorName { get; set; }

        /// <summary>
        /// The AuditActionEnum number of what the auditor did.
        /// </summary>
        public int AuditAction { get; set; }

        /// <summary>
        /// 批语
        /// </summary>
        public string Opinion { get; set; }
    }
}
