/*
 * Returns status request infos for a voucher type through a new VoucherExecStatusSearchBP whose
 * RequestMobile is set from the caller. The one-argument overload passes an empty mobile string.
 */
using System.Collections.Generic;
using Lanmeria.T.MiniProgram.Interface;
using Lanmeria.T.MiniProgram.Model;
using Lanmeria.T.MiniProgram.BP;

namespace Lanmeria.T.MiniProgram.Service
{
    public class VoucherExecStatusSearchService : IVoucherExecStatusSearchService
    {
        public List<StatusRequestInfo> GetStatusRequestInfos(string voucherTypeCode)
        {
            return GetStatusRequestInfos(voucherTypeCode, string.Empty);
        }

        public List<StatusRequestInfo> GetStatusRequestInfos(string voucherTypeCode, string requestMobile) {
            return new VoucherExecStatusSearchBP() { RequestMobile = requestMobile }.GetStatusRequestInfos(voucherTypeCode);
        }
    }
}
