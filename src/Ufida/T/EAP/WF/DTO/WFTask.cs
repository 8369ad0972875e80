using System;

namespace Ufida.T.EAP.WF.DTO
{
    /// <summary>
    /// 待审任务: a step of a document's workflow not yet done, assigned to a user or a position.
    /// </summary>
    [Serializable]
    public class WFTask
    {
        /// <summary>
        /// The user, or the position when AuditorType is a position.
        /// </summary>
        public string UserID { get; set; }

        public string UserName { get; set; }

        /// <summary>
        /// The AuditorType number.
        /// </summary>
        public int AuditorType { get; set; }

        /// <summary>
        /// The department of the position; null for all of them.
        /// </summary>
        public int? DepartmentId { get; set; }
    }
}
