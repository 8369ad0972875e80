//------------------------------------------------------------------------------
//
// This file was created by Resource code generation tool.
//
// Changes to this file may cause incorrect behavior and will be lost if
// the code is regenerated.
//
// Generate DateTime: 2016年12月9日

using System;
using System.Collections;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.MessageCenter.DTO;
using Ufida.T.EAP.MessageCenter.Domain;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Domains;


namespace Ufida.T.AA.Interface
{
    /// <summary>
    ///  应用服务：实体服务业务接口
    /// </summary>
    public interface IEquipmentService :  IEntityService<EquipmentDTO>, IPrintCount <EquipmentDTO>, IEntityFindService<EquipmentDTO>
    {
        /// <summary>
        /// 批量 删除
        /// </summary>
        /// <param name="equipmentDTOs"></param>
        void Deletes(IList equipmentDTOs);

        /// <summary>
        /// 当前机台是否存在开工记录
        /// </summary>
        bool IsUsed(EquipmentDTO equipmentDTO);

        /// <summary>
        ///  获取开工场登记表相应数据并放入DataSource，用于简单参照。
        /// </summary>
        IList FindList(string whereOql);
        
        /// <summary>
        ///  获取开工场登记表相应数据并放入DataSource，用于简单参照，不带权限。
        /// </summary>
        IList FindListNoAuth(string whereOql);
        /// <summary>
        /// 分页查询，注意UFTable的支持类型
        /// </summary>
        UFTable FindTable(string whereOql);
        
        /// <summary>
        /// Same where clause as FindTable, but without the permission filter, so it can return rows
        /// the current user is not allowed to see.
        /// </summary>
        UFTable FindTableNoAuth(string whereOql);

        /// <summary>
        /// 分页查询，注意UFTable的支持类型
        /// </summary>
        UFTable FindTableNoAuth(string selectFields, string whereOql);
        
        /// <summary>
        /// 获取分页中的字段
        /// </summary>
        UFTable FindPage(out Int32 totalCount, out Int32 totalPage, string whereOql, Int32 currentPage, Int32 pageSize);
        
        /// <summary>
        /// 获取分页中的字段
        /// </summary>
        UFTable FindFieldPage(out Int32 totalCount, out Int32 totalPage, string selectFields, string whereOql, Int32 currentPage, Int32 pageSize);

        /// <summary>
        /// Permission-filtered counterpart of FindTableNoAuth(selectFields, whereOql); the same
        /// arguments can return fewer rows here.
        /// </summary>
        UFTable FindTableWithAuth(string selectFields, string whereOql);
    }
}
