//------------------------------------------------------------------------------
//
// This file was created by Resource code generation tool.
//
// Changes to this file may cause incorrect behavior and will be lost if
// the code is regenerated.
//
// Generate DateTime: 2016年11月23日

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
    public interface IDepartmentService :  IEntityService<DepartmentDTO>, IPrintCount <DepartmentDTO>, IEntityFindService<DepartmentDTO>
    {
        /// <summary>
        /// 批量 删除
        /// </summary>
        /// <param name="departmentDTOs"></param>
        void Deletes(IList departmentDTOs);

        /// <summary>
        /// 部门使用
        /// </summary>
        bool IsUsed(DepartmentDTO departmentDTO);

        /// <summary>
        ///  获取部门表相应数据并放入DataSource，用于简单参照。
        /// </summary>
        IList FindList(string whereOql);

        /// <summary>
        ///  获取部门表相应数据并放入DataSource，用于简单参照，不带权限。
        /// </summary>
        IList FindListNoAuth(string whereOql);
        
        /// <summary>
        /// 分页查询，注意UFTable的支持类型
        /// </summary>
        UFTable FindTable(string whereOql);
        
        /// <summary>
        /// Same where clause as FindTable, but the result skips the permission filter, so it can
        /// return rows the current user is not allowed to see.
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
        /// 根据指定部门获取末级部门编码
        /// </summary>
        string GetEndNodeID(string deptID);

        /// <summary>
        /// Counterpart of the NoAuth overload with selectFields; this one keeps the permission
        /// filter, so the two can return different rows for the same where clause.
        /// </summary>
        UFTable FindTableWithAuth(string selectFields, string whereOql);
        /// <summary>
        /// 获取管理部门对应的市场组织
        /// </summary>
        /// <returns></returns>
        MarketingOrganDTO GetMarketByCurrentLogInUser();

        /// <summary>
        /// 根据部门ID从顶级部门直至本级部门的名称结合串
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="ConcatSymbol"></param>
        /// <returns></returns>
        string GetDepartmentPathByID(Object ID,string ConcatSymbol);

    }
}
