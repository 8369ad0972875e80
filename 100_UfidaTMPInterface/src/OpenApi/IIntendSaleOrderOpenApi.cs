/*
 * Open API surface for IntendSaleOrder vouchers: fetch, paged list, audit, unaudit, delete and
 * create. Every result is returned as a plain object.
 */
using System.Collections.Generic;
using Ufida.T.MP.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.BAP.Base.VoucherAPI;
using Ufida.T.BAP.Base.SearchPlan;
 
  
namespace Ufida.T.MP.Interface.OpenApi
{
    public interface IIntendSaleOrderOpenApi
    {
        object GetVoucherDTO(APIParamDTO param);

        /// <summary>
        /// pageSize and pageIndex are nullable, and paramDic maps string keys to lists of
        /// SearchItemValue filters.
        /// </summary>
        object FindVoucherList(int? pageSize, int? pageIndex, string[] selectFields, Dictionary<string, List<SearchItemValue>> paramDic);

        object Audit(APIParamDTO param);

        object UnAudit(APIParamDTO param);

        object Delete(APIParamDTO param);

        object Create(IntendSaleOrderDTO dto);
    }
}
