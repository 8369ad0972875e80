using System;
using Ufida.T.SCM.DTO;

namespace Ufida.T.MP.DTO
{
    /// <summary>
    /// 生产订单: the production order voucher (IManufactureOrder).
    /// </summary>
    [Serializable]
    public class ManufactureOrderDTO : SCMVoucherBaseDTO
    {
    }
}
