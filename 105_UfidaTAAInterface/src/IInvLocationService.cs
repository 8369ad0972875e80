//------------------------------------------------------------------------------
//
// This file was created by Resource code generation tool.
//
// Changes to this file may cause incorrect behavior and will be lost if
// the code is regenerated.
//
// Generate DateTime: 2018-06-27 15:04:52

using System;
using System.Collections;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.MessageCenter.DTO;
using Ufida.T.EAP.MessageCenter.Domain;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Domains;
using System.Collections.Generic;


namespace Ufida.T.AA.Interface
{
    /// <summary>
    ///  应用服务：实体服务业务接口
    /// </summary>
    public interface IInvLocationService : IEntityService<InvLocationDTO>, IPrintCount<InvLocationDTO>, IEntityFindService<InvLocationDTO>
    {
        /// <summary>
        /// 是否引用
        /// </summary>
        bool IsUsed(InvLocationDTO invLocationDTO);

        /// <summary>
        /// Takes ids, not DTOs; the parameter name does not match this service's entity.
        /// </summary>
        void Deletes(IList<Object> costItemIds);

        /// <summary>
        ///  复制
        /// </summary>
        string Copy(WarehouseDTO srcWarehouseDTO, InvLocationDTO srcInvLocationDTO, WarehouseDTO targetWarehouseDTO, InvLocationDTO targetInvLocationDTO);

        /// <summary>
        /// The where clause is OQL text passed through as given.
        /// </summary>
        IList FindList(string whereOql);

        /// <summary>
        /// Unpaged table form of FindList.
        /// </summary>
        UFTable FindTable(string whereOql);

        /// <summary>
        /// totalCount and totalPage are always assigned because they are out parameters, even when
        /// the page comes back empty.
        /// </summary>
        UFTable FindPage(out Int32 totalCount, out Int32 totalPage, string whereOql, Int32 currentPage, Int32 pageSize);

        /// <summary>
        /// Same as FindPage, but the caller also chooses which fields to return.
        /// </summary>
        UFTable FindFieldPage(out Int32 totalCount, out Int32 totalPage, string selectFields, string whereOql, Int32 currentPage, Int32 pageSize);
        /// <summary>
        /// 借助并行框架批量更新货位信息
        /// </summary>
        void BatchUpdateInventoryLocation(DateTime importDateTime);
    }
}
