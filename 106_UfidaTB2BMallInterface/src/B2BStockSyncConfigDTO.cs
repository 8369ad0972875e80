/*
 * Holds the stock synchronization settings and renders them as a multi-line text summary through
 * ToString.
 */
using System;
using System.Collections.Generic;

namespace Ufida.T.B2BMall.Interface
{
    public class B2BStockSyncConfigDTO
    {
        public bool IsStarted { get; set; }

        /// <summary>
        /// 是否同步无仓同步
        /// </summary>
        public bool IsSyncWithNoWarehouse { get; set; }

        /// <summary>
        /// 可同步的仓库ID集合
        /// </summary>
        public List<int> WarehouseIds { get; set; }

        /// <summary>
        /// 同步类型
        /// </summary>
        public B2BStockSyncTypeEnum SyncType { get; set; }

        /// <summary>
        ///  时间间隔
        /// </summary>
        public string SyncInterval { get; set; }

        public DateTime? LastScheduleSyncStartTime { get; set; }

        /// <summary>
        /// 商品同步类型
        /// </summary>
        public B2BSkuSyncTyeEnum SyncSkuType { get; set; }

        /// <summary>
        /// Warehouse ids are joined with commas, so [3, 7] prints as "3,7", and a null or empty
        /// list prints nothing. SyncSkuType and LastScheduleSyncStartTime are left out of the text.
        /// </summary>
        public override string ToString()
        {
            return $"启用同步库存:{IsStarted};\r\n同步无仓库的库存:{IsSyncWithNoWarehouse};\r\n可同步库存的仓库Id集合:{(WarehouseIds == null || WarehouseIds.Count == 0 ? string.Empty : string.Join(",", WarehouseIds))};\r\n同步类型:{SyncType.ToString()};\r\n时间间隔:{SyncInterval}";
        }
    }
}
