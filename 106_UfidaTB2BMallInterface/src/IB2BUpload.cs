using System.Collections.Generic;
using Ufida.T.EAP.Data;
using System.Data;

namespace Ufida.T.B2BMall.Interface
{
    public interface IB2BUpload
    {
        /// <summary>
        /// 获取数据源
        /// </summary>
        /// <param name="selectOql"></param>
        /// <param name="whereOql"></param>
        /// <param name="orderOql"></param>
        /// <returns></returns>
        UFTable GetDataSource(string selectOql, string whereOql, string orderOql);

        /// <summary>
        /// 上传
        /// </summary>
        /// <param name="selectedRows2Table"></param>
        void Upload(DataTable selectedRows2Table);

        /// <summary>
        /// 检查是否可以上传
        /// </summary>
        /// <returns></returns>
        Dictionary<string, object> CheckUpload();

        /// <summary>
        /// 放弃上传
        /// </summary>
        void AbortUpload();
    }

    /// <summary>
    /// Warehouse upload, plus a list of warehouses already uploaded.
    /// </summary>
    public interface IB2BWarehouse:IB2BUpload
    {
        /// <summary>
        /// Warehouses that have already been uploaded.
        /// </summary>
        DataTable GetUploadedDataSource();
    }
}
