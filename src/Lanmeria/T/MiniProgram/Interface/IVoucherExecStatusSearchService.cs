using System.Collections.Generic;
using Lanmeria.T.MiniProgram.Model;

namespace Lanmeria.T.MiniProgram.Interface
{
    /// <summary>
    /// 单据执行状态查询
    /// </summary>
    public interface IVoucherExecStatusSearchService
    {
        List<StatusRequestInfo> GetStatusRequestInfos(string voucherTypeCode);

        /// <summary>
        /// The same for the partner of the mobile the request comes from.
        /// </summary>
        List<StatusRequestInfo> GetStatusRequestInfos(string voucherTypeCode, string requestMobile);
    }
}
