using Ufida.T.AA.DTO;

namespace Ufida.T.PBC.Interface
{
    /// <summary>
    /// 计件工资的计量单位与存货
    /// </summary>
    public interface IPBCUnitOrInventory
    {
        /// <summary>
        /// The unit of that name among the units the inventory uses; null when it uses none of
        /// that name.
        /// </summary>
        UnitDTO GetUnitByUnitNameAndInventoryID(object inventoryId, string unitName);
    }
}
