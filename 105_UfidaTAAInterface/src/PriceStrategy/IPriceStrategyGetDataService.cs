/*
 * Contract that takes a query string and returns department inventory prices keyed by string.
 */
using System.Collections.Generic;
using Ufida.T.AA.DTO.PriceStrategy;

namespace Ufida.T.AA.Interface.PriceStrategy
{
    public interface IPriceStrategyGetDataService
    {
        Dictionary<string, DepartmentInventoryPriceDTO> DepartmentInventoryPriceGetData(string sql);
    }
}
