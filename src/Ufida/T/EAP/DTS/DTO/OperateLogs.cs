using System;

namespace Ufida.T.EAP.DTS.DTO
{
    /// <summary>
    /// 导入日志: what an import did with the rows of one voucher.
    /// </summary>
    [Serializable]
    public class OperateLogs
    {
    }
}
