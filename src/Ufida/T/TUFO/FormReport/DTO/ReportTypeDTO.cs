using System;

namespace Ufida.T.TUFO.FormReport.DTO
{
    /// <summary>
    /// 报表类别: a node of the report type tree.
    /// </summary>
    [Serializable]
    public class ReportTypeDTO
    {
        public string TypeID { get; set; }

        public string ParentID { get; set; }

        public string TypeName { get; set; }

        public string SubSysId { get; set; }
    }
}
