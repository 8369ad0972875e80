using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An allow limit sale record: IAllowLimitSaleService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class AllowLimitSaleDTO : DTO
    {
    }
}
