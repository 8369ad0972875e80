/*
 * Declares the service for InventoryCountLevelPriceDTO records on top of the shared entity,
 * print-count and find contracts. Callers can fetch the price-editor update parameters, query
 * lists by selected fields and whereOql, load DTOs keyed by string from a sql text, and create or
 * modify single records.
 */
using System.Collections;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.MessageCenter.DTO;
using Ufida.T.EAP.MessageCenter.Domain;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Domains;
using Ufida.T.AA.DTO.PriceStrategy;
using System.Collections.Generic;

namespace Ufida.T.AA.Interface
{
    /// <summary>
    /// InventoryCountLevelPriceDTO接口
    /// </summary>
    public interface IInventoryCountLevelPriceService : IEntityService<InventoryCountLevelPriceDTO>, IPrintCount<InventoryCountLevelPriceDTO>, IEntityFindService<InventoryCountLevelPriceDTO>
    {
        /// <summary>
        /// 价格编辑器参数
        /// </summary>
        InventoryCountLevelPriceUpdateParamsDTO GetPriceUpdateParams();

        /// <summary>
        /// 查找
        /// </summary>
        /// <param name="selectedField"></param>
        /// <param name="whereOql"></param>
        /// <returns></returns>
        IList FindList(string selectedField, string whereOql);

        /// <summary>
        /// 获取DTO
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        Dictionary<string, InventoryCountLevelPriceDTO> InventoryCountLevelPriceGetData(string sql);
        /// <summary>
        /// Create and UpdateInventoryCountLevelPrice each take one DTO; bulk loading goes through
        /// the dictionary method above.
        /// </summary>
        void Create(InventoryCountLevelPriceDTO inventoryCountLevelPriceDTO);

        /// <summary>
        /// 修改库存计数价格档
        /// </summary>
        /// <param name="dto"></param>
        void UpdateInventoryCountLevelPrice(InventoryCountLevelPriceDTO dto);
    }
}
