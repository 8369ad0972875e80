using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An allow limit sale detail record: IAllowLimitSaleDetailService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class AllowLimitSaleDetailDTO : DTO
    {
    }
}
