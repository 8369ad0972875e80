using System;

namespace Ufida.T.WL.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// 物流计件工资结算单的数据明细: one row of the detail grid, whose labour price the service
    /// fills in (ILogisticsPieceWageSettleVoucher.GetLabourPrice).
    /// </summary>
    [Serializable]
    public class LogisticsPieceWageSettleVoucherDataDetailDTO : DTO
    {
    }
}
