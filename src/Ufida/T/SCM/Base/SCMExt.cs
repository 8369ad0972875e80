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
    }
}
