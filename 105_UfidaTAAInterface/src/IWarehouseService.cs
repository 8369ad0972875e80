/*
 * Warehouse service contract on the shared entity, print-count and find interfaces. It offers
 * delete by an id list or a DTO list, paged and unpaged queries, syncing warehouses chosen by id,
 * a region lookup, and a flag check.
 */
using System.Collections.Generic;
using System.Collections;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Data;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.Interface
{
    public interface IWarehouseService : IEntityService<WarehouseDTO>, IPrintCount<WarehouseDTO>, IEntityFindService<WarehouseDTO>
    {
        /// <summary>
        /// Paged like FindPage below, with totals in out parameters; the two differ only in how the
        /// condition and page index are named.
        /// </summary>
        UFTable FindByPage(out int totalCount, out int totalPage, string wheresql, int currentPageIndex, int pageSize);

        WarehouseDTO GetInstance();

        /// <summary>
        /// 删除仓库信息
        /// </summary>
        /// <param name="warehouseIds"></param>
        void Deletes(IList<object> warehouseIds);

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="warehouseDTOs">要删除的DTO信息</param> 
        void DeletePatch(IList warehouseDTOs);
        
        IList FindList(string whereOql);

        UFTable FindTable(string whereOql);

        UFTable FindPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize);

        /// <summary>
        /// selectFields is passed in addition to the paged condition.
        /// </summary>
        UFTable FindFieldPage(out int totalCount, out int totalPage, string selectFields, string whereOql, int currentPage, int pageSize);

        /// <summary>
        /// 按ID选择的仓库同步到DST
        /// </summary>
        /// <param name="idWarehouseList"></param>
        /// <returns></returns>
        object SyncWarehouseToDST(IList<object> idWarehouseList);

        /// <summary>
        /// One region code goes in and a string-keyed dictionary of RegionDTO comes out, so the
        /// caller looks up the key it needs rather than getting a single DTO.
        /// </summary>
        Dictionary<string, RegionDTO> GetRegionDTOByRegionCode(string regionCode);

        /// <summary>
        /// 小微企业或商店打开，只能有一个仓库卡片
        /// </summary>
        /// <returns></returns>
        bool IsSamllOrStoreOpen();

    }
}
