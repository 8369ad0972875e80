using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.PBC.DTO;

namespace Ufida.T.PBC.Interface
{
    /// <summary>
    /// 计件工资公共服务
    /// </summary>
    public interface IPBCCommon
    {
        /// <summary>
        /// The unit the inventory's piece wages are counted in; null when it has none.
        /// </summary>
        UnitDTO GetPieceUnitByInventory(string inventoryId);

        /// <summary>
        /// The dimensions that rules and prices of the business (e.g. "WL40") are set on.
        /// </summary>
        IList<ScoreMatchingRuleSettingDimensionDTO> GetScoreMatchingRuleSettingDimensionLst(string bizCode);
    }
}
