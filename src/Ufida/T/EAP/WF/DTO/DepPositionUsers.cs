using System;
using System.Collections.Generic;

namespace Ufida.T.EAP.WF.DTO
{
    /// <summary>
    /// The users who hold a position in a department.
    /// </summary>
    [Serializable]
    public class DepPositionUsers
    {
        public DepPositionUsers()
        {
            UserIds = new List<string>();
        }

        public string PositionId { get; set; }

        public int? DepartmentId { get; set; }

        public List<string> UserIds { get; set; }
    }
}
