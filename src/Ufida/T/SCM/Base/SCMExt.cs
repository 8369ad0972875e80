using System;
using System.Globalization;

namespace Ufida.T.SCM.Base
{
    /// <summary>
    /// 供应链的扩展方法
    /// </summary>
    public static class SCMExt
    {
        /// <summary>
        /// 转为字符串，null 为空串
        /// </summary>
        public static string ToStr(this object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 转为字符串，null 或 DBNull 时为给定的默认值
        /// </summary>
        public static string ToStr(this object value, string defaultValue)
        {
            return value == null || value == DBNull.Value ? defaultValue : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 转为整数，null、DBNull 或不是整数时为 0
        /// </summary>
        public static int ToInt(this object value)
        {
            int result;
            return int.TryParse(ToStr(value), NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : 0;
        }
    }
}
