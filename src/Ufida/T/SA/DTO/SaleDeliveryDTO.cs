using System;

namespace Ufida.T.SA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A sale delivery voucher: IVoucherActionExt's sale delivery hooks receive it.
    /// </summary>
    [Serializable]
    public class SaleDeliveryDTO : DTO
    {
    }
}
