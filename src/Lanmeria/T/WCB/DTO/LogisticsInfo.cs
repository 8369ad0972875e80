using System;

namespace Lanmeria.T.WCB.DTO
{
    /// <summary>
    /// 物流信息 of a shipped collaboration voucher. It is handed on to the collaboration platform
    /// as it is.
    /// </summary>
    [Serializable]
    public class LogisticsInfo
    {
    }
}
