using System.Collections.Generic;
using Ufida.T.WL.DTO;

namespace Ufida.T.WL.Interface
{
    /// <summary>
    /// 运输管理系统(TMS)接口服务
    /// </summary>
    public interface ITMSApiService
    {
        /// <summary>
        /// Adds to the voucher the rows made from the TMS source data details with these IDs.
        /// </summary>
        void ConvertFromTmsSourceDataDetailIds(LogisticsPieceWageSettleVoucherDTO dto, List<string> detailIds);
    }
}
