using System;
using System.Data;
using System.Collections.Generic;

namespace Ufida.T.B2BMall.Interface
{
    /// <summary>
    /// Ties sales delivery vouchers to the shop through two mapped user-defined fields and dispatch
    /// rows.
    /// </summary>
    public interface IB2BDeliveryVoucherService
    {
        /// <summary>
        /// 获取已映射的自定义项
        /// </summary>
        /// <returns></returns>
        Tuple<string, string> GetMappedUserDefnvc();

        /// <summary>
        /// 保存映射自定义项
        /// </summary>
        /// <param name="userDefnvc1"></param>
        /// <param name="userDefnvc2"></param>
        void SaveMappedUserDefnvc(string userDefnvc1, string userDefnvc2);

        /// <summary>
        /// 获取能打开调度且未映射的自定义项
        /// </summary>
        /// <returns></returns>
        Dictionary<string, string> GetVoucherEnabledDefnvcs();

        /// <summary>
        /// 保存调度数据
        /// </summary>
        /// <param name="voucherType"></param>
        /// <param name="dtoId"></param>
        void SyncToSaveData(string voucherType, int dtoId);

        /// <summary>
        /// 删除调度数据
        /// </summary>
        /// <param name="voucherType"></param>
        /// <param name="dtoId"></param>
        void SyncToDeleteData(string voucherType, int dtoId);

        /// <summary>
        /// 删除调度数据
        /// </summary>
        /// <param name="voucherType"></param>
        /// <param name="table"></param>
        void SyncToDeleteData(string voucherType, DataTable table);

        /// <summary>
        /// 指定单据，获取向B2B同步的TPlus调度信息
        /// </summary>
        /// <param name="voucherType"></param>
        /// <param name="dtoId"></param>
        DataTable GetToSyncDataTable(string voucherType, int dtoId);

        /// <summary>
        /// 添加或更新单据对应的调度信息
        /// </summary>
        /// <param name="table"></param>
        void AddOrUpdateB2BDeliveryOrder(DataTable table);

        /// <summary>
        /// 删除发货单上传的调度信息
        /// </summary>
        /// <param name="table"></param>
        void DeleteB2BDeliveryOrder(DataTable table);
    }
}
