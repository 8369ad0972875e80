using System;

namespace Ufida.T.EAP.DataStruct
{
    /// <summary>
    /// 日期的文本格式
    /// </summary>
    public static class TPDateTime
    {
        public enum ToStringStyle
        {
            /// <summary>
            /// 打印的日期, 如 2024-01-31
            /// </summary>
            printDate
        }

        public static string ToString(this DateTime dateTime, ToStringStyle style)
        {
            return dateTime.ToString("yyyy-MM-dd");
        }
    }
}
