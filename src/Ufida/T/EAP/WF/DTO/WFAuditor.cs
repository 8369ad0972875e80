using System;

namespace Ufida.T.EAP.WF.DTO
{
    /// <summary>
    /// A position as an auditor: in one department, or in all of them (no department).
    /// </summary>
    [Serializable]
    public class WFAuditor
    {
        public WFAuditor(int? departmentId, string positionId)
        {
            DepartmentId = departmentId;
            PositionId = positionId;
        }

        public int? DepartmentId { get; set; }

        public string PositionId { get; set; }
    }
}
