using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The currency entity DTO that IBaseInfoService.QueryCurrency takes.
    /// </summary>
    [Serializable]
    public class CurrencyEntityDTO
    {
    }
}
