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
            printDate,

            /// <summary>
            /// 年月日, 如 2024-01-31
            /// </summary>
            StringStyle_1,

            /// <summary>
            /// ISO 日期, 如 2024-01-31
            /// </summary>
            ISO,

            /// <summary>
            /// 日期, 如 2024-01-31
            /// </summary>
            Date
        }

        public static string ToString(this DateTime dateTime, ToStringStyle style)
        {
            return dateTime.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// The date as a quoted SQL literal, e.g. '2024-01-31 08:30:00'.
        /// </summary>
        public static string ToSQL(DateTime dateTime)
        {
            return "'" + dateTime.ToString("yyyy-MM-dd HH:mm:ss") + "'";
        }

        /// <summary>
        /// How much of the date a SQL literal keeps.
        /// </summary>
        public enum ToSQLStyle
        {
            /// <summary>
            /// 只有日期, 如 '2024-01-31'
            /// </summary>
            Date,

            /// <summary>
            /// 日期和时间, 如 '2024-01-31 08:30:00'
            /// </summary>
            DateTime
        }

        public static string ToSQL(DateTime dateTime, ToSQLStyle style)
        {
            return style == ToSQLStyle.Date ? "'" + dateTime.ToString("yyyy-MM-dd") + "'" : ToSQL(dateTime);
        }
    }
}
