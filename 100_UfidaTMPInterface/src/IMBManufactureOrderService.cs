/*
 * Paged list queries keyed by a business code and a parameter dictionary, in simple and advanced
 * forms, each paired with a TotalField totals query.
 */
using System.Collections.Generic;
using Ufida.T.EAP.DataStruct.BusinessObject;
using Ufida.T.EAP.DataStruct.Voucher.API;

namespace Ufida.T.MP.Interface
{
    public interface IMBManufactureOrderService
    {
        Dictionary<string, object> FindPageBySimple(string bizCode, Dictionary<string, object> paramDic);
        IList<TotalField> FindPageSumBySimple(string bizCode, Dictionary<string, object> paramDic);
        Dictionary<string, object> FindPageByAdvance(string bizCode, Dictionary<string, object> paramDic);
        IList<TotalField> FindPageSumByAdvance(string bizCode, Dictionary<string, object> paramDic);
    }
}
