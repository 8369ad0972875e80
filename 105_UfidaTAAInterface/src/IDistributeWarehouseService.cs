//------------------------------------------------------------------------------
//
// This file was created by Resource code generation tool.
//
// Changes to this file may cause incorrect behavior and will be lost if
// the code is regenerated.
//
// Generate DateTime: 2017-11-03 16:16:48

using System;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.MessageCenter.DTO;
using Ufida.T.EAP.MessageCenter.Domain;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Domains;
using System.Collections.Generic;

namespace Ufida.T.AA.Interface {
    /// <summary>
    ///  应用服务：实体服务业务接口
    /// </summary>
    public interface IDistributeWarehouseService:IEntityService < DistributeWarehouseDTO > ,IPrintCount  < DistributeWarehouseDTO > ,IEntityFindService < DistributeWarehouseDTO > {
        /// <summary>
        /// 铺货仓
        /// 加载铺货仓列表
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        Dictionary < string,DTO.DistributeWarehouseDTO > DistributeWarehouseGetData (string sql);
        /// <param name="idOutWarehouse"></param>
        /// <param name="idInWarehouse"></param>
        /// <param name="isOutToInFlag"></param>
        /// <returns></returns>
        bool FindWarehouseTable (string idOutWarehouse,string idInWarehouse,bool isOutToInFlag);
        /// <summary>
        /// 拼接
        /// </summary>
        /// <param name="idWarehouse"></param>
        /// <param name="isOutToInFlag"></param>
        /// <returns></returns>
        string GetWarehouseRefWhere(string idWarehouse,bool isOutToInFlag);
    }
}
