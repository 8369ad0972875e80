/*
 * Work center service contract on the shared entity, print-count and find interfaces. The queries
 * come in pairs: FindList and FindTable each have a NoAuth twin with the same arguments, and
 * FindTableWithAuth and a NoAuth overload accept a field list. Callers therefore choose the
 * variant by name. The contract also covers creating an instance under a class, batch delete, a
 * usage check, class-path lookup and end-node lookup.
 */
using System.Collections;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Data;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.Interface
{
	/// <summary>
	/// IWorkCenterService 接口定义
	/// </summary>
    public interface IWorkCenterService 
        : IEntityService<WorkCenterDTO>,
        IPrintCount<WorkCenterDTO>,
        IEntityFindService<WorkCenterDTO>
    {
        /// <summary>
        /// 描述：得到WorkCenterDTO实例
        /// </summary>
        /// <param name="workcenterClassId">工作中心(组)主键</param>
        /// <param name="workcenterId">工作中心主键</param>
        /// <returns>workCenter</returns>
        WorkCenterDTO GetInstance(object workcenterClassId, object workcenterId);

        /// <summary>
        /// Takes an untyped IList of DTOs, unlike the unit and warehouse services, which delete by
        /// an id list.
        /// </summary>
        void Deletes(IList workCenterDTOs);
        
        /// <summary>
        /// 描述：判断是否被使用
        /// </summary>
        /// <param name="workCenterDTO">工作中心DTO</param>
        /// <returns>true:已被使用;false:未被使用</returns>
        bool IsUsed(WorkCenterDTO workCenterDTO);
        
        IList FindList(string whereOql);
        /// <summary>
        /// Same argument as FindList; only the NoAuth suffix tells them apart.
        /// </summary>
        IList FindListNoAuth(string whereOql);

        UFTable FindTable(string whereOql);
        UFTable FindTableNoAuth(string whereOql);

        /// <summary>
        /// This overload adds a selectFields string to the NoAuth table query.
        /// </summary>
        UFTable FindTableNoAuth(string selectFields, string whereOql);

        UFTable FindPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize);

        /// <summary>
        /// Combines a field list with paging, and returns the totals through out parameters.
        /// </summary>
        UFTable FindFieldPage(out int totalCount, out int totalPage, string selectFields, string whereOql, int currentPage, int pageSize);

        /// <summary>
        /// 根据选择字段 查询可查询到的工作中心DTO的table(主要应用于dtnGrid控件的数据源)
        /// </summary>
        /// <param name="selectFields"></param>
        /// <returns></returns>
        UFTable FindTableWithAuth(string selectFields, string whereOql);

        /// <summary>
        /// 根据工作中心(组)主键得到工作中心(组)全路径
        /// </summary>
        /// <param name="ID">工作中心(组)主键</param>
        /// <returns>classpath</returns>
        string GetClassPathByWorkCenterClassID(object ID);

        /// <summary>
        /// A string node value goes in and a string comes back.
        /// </summary>
        string GetEndNode(string NodeValue);
    }
}
