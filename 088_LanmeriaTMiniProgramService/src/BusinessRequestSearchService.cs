/*
 * Exposes the business-request lookup as a service by handing the voucher type code straight to a
 * new BusinessRequestSearchBP and returning its list unchanged.
 */
using Lanmeria.T.MiniProgram.BP;
using Lanmeria.T.MiniProgram.Interface;
using Lanmeria.T.MiniProgram.Model.Request;
using System.Collections.Generic;

namespace Lanmeria.T.MiniProgram.Service
{
    public class BusinessRequestSearchService: IBusinessRequestSearchService
    {
        public List<BusinessRequestInfo> GetBusinessRequestInfos(string voucherTypeCode)
        {
            return new BusinessRequestSearchBP().GetBusinessRequestInfos(voucherTypeCode);
        }
    }
}
