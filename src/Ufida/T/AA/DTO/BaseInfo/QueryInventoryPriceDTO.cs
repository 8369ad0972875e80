using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The query inventory price DTO that IBaseInfoService.QueryInventoryPriceWithoutFormula returns.
    /// </summary>
    [Serializable]
    public class QueryInventoryPriceDTO
    {
    }
}
