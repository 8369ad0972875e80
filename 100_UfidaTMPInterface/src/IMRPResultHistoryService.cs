using Ufida.T.MP.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;

namespace Ufida.T.MP.Interface
{
    /// <summary>
    /// The suggestion lookup is overloaded by an int id for a single suggestion and a string for
    /// several ids at once.
    /// </summary>
    public interface IMRPResultHistoryService : IVoucherService<MRPResultHistoryDTO>, IEntityService<MRPResultHistoryDTO>, IPrintCount<MRPResultHistoryDTO>, IEntityFindService<MRPResultHistoryDTO>, IVoucherFindService<MRPResultHistoryDTO>
    {
        /// <summary>
        /// 取物料替代树
        /// </summary>
        /// <param name="sql">查询参数</param>
        /// <returns>物料替代树结果</returns>
        UFTable FindTreeTable(string sql);

        /// <summary>
        /// 方便webservice接口调用
        /// 根据MRP建议ID获取物料替代结果
        /// </summary>
        /// <param name="suggId">MRP建议ID</param>
        /// <returns>替代方案信息</returns>
        UFTable GetSubstituteResultsBySuggestionID(int suggId);

        /// <summary>
        /// 根据MRP建议Ids获取物料替代结果
        /// </summary>
        /// <param name="suggIds">MRP建议Ids</param>
        /// <returns>替代方案信息</returns>
        UFTable GetSubstituteResultsBySuggestionID(string suggIds);
    }
}
