/*
 * Warehouse lookups for the MB callers. GetWarehouse is overloaded with and without a Param
 * string, and both forms return ReturnWarehouse.
 */
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Data;
using Ufida.T.AA.DTO.MB;
using Ufida.T.BAP.Base;
using Ufida.T.MB.DTO;
using Ufida.T.SCM.DTO;
using Ufida.T.AA.DTO;

namespace Ufida.T.AA.Interface.MB
{
    /// <summary>
    /// IMBAAWarehouse 接口定义
    /// </summary>
    public interface IMBAAWarehouse
    {
        //获取仓库信息
        ReturnWarehouse GetWarehouse ();

        //获取仓库信息(搜索用)
        ReturnWarehouseInfo GetWarehouseByParam(string Param);

        /// <summary>
        /// The Param overload of the parameterless GetWarehouse above.
        /// </summary>
        ReturnWarehouse GetWarehouse(string Param);
    }
}
