using System;

namespace Ufida.T.TUFO.FormReport.DTO
{
    /// <summary>
    /// 报表客户端扩展: an extension point of the report page's script.
    /// </summary>
    [Serializable]
    public class Report_ClientExtendDTO
    {
        /// <summary>
        /// 扩展点: the help (second-level) menu of a template or of a report's data.
        /// </summary>
        public enum ReportExtendType
        {
            REPORTHELPMENU,
            REPORTDATAHELPMENU
        }
    }
}
