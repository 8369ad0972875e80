using System.Collections.Generic;
using Lanmeria.T.MiniProgram.Model.Request;

namespace Lanmeria.T.MiniProgram.Interface
{
    /// <summary>
    /// The business types a voucher type's list can be searched by.
    /// </summary>
    public interface IBusinessRequestSearchService
    {
        List<BusinessRequestInfo> GetBusinessRequestInfos(string voucherTypeCode);
    }
}
