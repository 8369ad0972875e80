using System.Collections.Generic;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.MP.DTO;

namespace Ufida.T.MP.Interface
{
    /// <summary>
    /// Defines which allocation basis each costing object uses.
    /// </summary>
    public interface ICostAllocationBasisSetService
    {
        /// <summary>
        /// 获取核算对象分摊依据列表
        /// </summary>
        /// <returns></returns>
        List<CostAllocationBasisSetDTO> GetCostAllocationBasisSets();
        /// <summary>
        /// 保存核算对象分摊依据列表
        /// </summary>
        /// <param name="settingDTO"></param>
        /// <param name="userInfo"></param>
        /// <returns></returns>
        int SaveCostAllocationBasisSets(List<CostAllocationBasisSetDTO> settingDTO, UserInfo userInfo);
    }
}
