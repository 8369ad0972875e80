using System;

namespace Ufida.T.WL.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// 物流计件工资结算单 (also the DTO of the other special wage settlement voucher).
    /// </summary>
    [Serializable]
    public class LogisticsPieceWageSettleVoucherDTO : DTO
    {
    }
}
