using System;

namespace Ufida.T.SCM.Base
{
    /// <summary>
    /// 供应链的通用判断
    /// </summary>
    public static class SCMSystem
    {
        /// <summary>
        /// null、DBNull 或空串(含只有空白的串)
        /// </summary>
        public static bool IsNullOrEmpty(object value)
        {
            return value == null || value == DBNull.Value || string.IsNullOrWhiteSpace(value.ToString());
        }
    }
}
