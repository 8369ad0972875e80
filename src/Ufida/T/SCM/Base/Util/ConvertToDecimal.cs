using System;
using System.Globalization;

namespace Ufida.T.SCM.Base.Util
{
    /// <summary>
    /// 数据库取出的值转为 decimal
    /// </summary>
    public static class ConvertToDecimal
    {
        /// <summary>
        /// null 和 DBNull 为 0，其他按数值转换
        /// </summary>
        public static decimal DbValueConvertToDecimal(this object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return decimal.Zero;
            }
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }
    }
}
