using System;

namespace Lanmeria.T.WCB.DTO
{
    /// <summary>
    /// 协同确认发货: what a partner confirms when it ships a collaboration voucher. It is handed
    /// on to the collaboration platform as it is.
    /// </summary>
    [Serializable]
    public class ConfirmDeliveryDTO
    {
    }
}
