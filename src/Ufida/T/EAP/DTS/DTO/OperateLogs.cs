using System;
using System.Collections.Generic;

namespace Ufida.T.EAP.DTS.DTO
{
    /// <summary>
    /// 导入日志: what an import did with the rows of one voucher: the rows it could not take (the
    /// list itself) and how many it took.
    /// </summary>
    [Serializable]
    public class OperateLogs : List<FailLogDTO>
    {
        public string VoucherName { get; set; }

        public string Title { get; set; }

        public int SucceedCount { get; set; }

        public int FailCount { get; set; }
    }
}
