using System;

namespace Ufida.T.TUFO.FormReport.DTO
{
    /// <summary>
    /// 关键字数据: a keyword of a template or report (ID) with its value and place.
    /// </summary>
    [Serializable]
    public class ReportKeyWordsDataDTO
    {
        /// <summary>
        /// 模板或报表ID
        /// </summary>
        public string ID { get; set; }

        public string KeyName { get; set; }

        public string KeyValue { get; set; }

        public ReportKeyWordsDataTypeDTO KeyDataType { get; set; }

        /// <summary>
        /// 关键字顺序
        /// </summary>
        public int SortId { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public string Ts { get; set; }
    }
}
