using System;

namespace Ufida.T.SA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A sale order voucher: IVoucherActionExt's sale order hooks receive it.
    /// </summary>
    [Serializable]
    public class SaleOrderDTO : DTO
    {
    }
}
