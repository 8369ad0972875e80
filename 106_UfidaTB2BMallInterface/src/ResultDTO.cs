using System.Collections.Generic;

namespace Ufida.T.B2BMall.Interface
{
    /// <summary>
    /// Counts for one batch operation; failures are keyed by ERP code, so a repeated code keeps
    /// only one reason.
    /// </summary>
    public class ResultDTO
    {
        /// <summary>
        /// 总共处理个数
        /// </summary>
        public int TotalCount;

        /// <summary>
        /// 成功处理个数
        /// </summary>
        public int SuccessCount;

        /// <summary>
        /// 失败处理个数
        /// </summary>
        public int errorCount;

        /// <summary>
        /// 失败原因
        /// </summary>
        public Dictionary<string, string> FailReasonDic = new Dictionary<string, string>();//Key:ERPCode
    }
}
