using System;

namespace Ufida.T.TUFO.FormReport.DTO
{
    /// <summary>
    /// 报表模板基本信息
    /// </summary>
    [Serializable]
    public class ReportTemplateBasicDTO
    {
        public string TemplateID { get; set; }

        public string Code { get; set; }

        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// 模板类别ID
        /// </summary>
        public string TypeID { get; set; }

        public string SubSysId { get; set; }

        public int InSubSys { get; set; }

        public TemplateFlagDTO TemplateFlag { get; set; }

        public string CopyFrom { get; set; }

        public DateTime CreateTime { get; set; }

        public string Creator { get; set; }

        public DateTime UpdateDate { get; set; }

        public string Updater { get; set; }

        public string UpdateID { get; set; }

        public string Memo { get; set; }

        /// <summary>
        /// 模板的菜单编码 (its rights are read on it)
        /// </summary>
        public string MenuCode { get; set; }
    }
}
