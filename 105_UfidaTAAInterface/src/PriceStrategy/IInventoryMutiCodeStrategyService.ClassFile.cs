/*
 * Multi-code inventory contract on the shared interfaces. It offers a field-limited list, a
 * SQL-driven dictionary lookup, add and modify, and an existence check.
 */
using Ufida.T.AA.DTO.PriceStrategy;
using Ufida.T.BAP.Base;
using System.Collections;
using System.Collections.Generic;

namespace Ufida.T.AA.Interface.PriceStrategy
{
	/// <summary>
	/// IInventoryMutiCodeStrategyService 接口定义
	/// </summary>
    public interface IInventoryMutiCodeStrategyService
        : IEntityService<InventoryMutiCodeDTO>,
        IPrintCount<InventoryMutiCodeDTO>,
        IEntityFindService<InventoryMutiCodeDTO>
    {
        IList FindList(string selectedField, string whereOql);

        /// <summary>
        /// Runs the given SQL text and returns the DTOs in a dictionary keyed by string.
        /// </summary>
        Dictionary<string, InventoryMutiCodeDTO> InventoryMutiCodeGetData(string sql);

        void Add(InventoryMutiCodeDTO muticodeDTO);

        void Modify(InventoryMutiCodeDTO muticodeDTO);

        /// <summary>
        /// Returns object rather than bool, so callers test the value themselves; the customer,
        /// inventory and unit ids are all strings.
        /// </summary>
        object GetInventoryMutiCodeExist(string idCustomer, string idInventory, string idunit);
    }
}
