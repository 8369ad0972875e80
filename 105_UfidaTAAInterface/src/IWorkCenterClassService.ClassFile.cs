using System.Collections;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.AA.DTO.SeedCollaboration;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;

namespace Ufida.T.AA.Interface
{
	/// <summary>
	/// IWorkCenterClassService接口定义
	/// </summary>
    public interface IWorkCenterClassService
        : IEntityService<WorkCenterClassDTO>,
        IPrintCount<WorkCenterClassDTO>,
        IEntityFindService<WorkCenterClassDTO>
    {
        /// <summary>
        /// 获取工作中心(组)DTO实例
        /// </summary>
        /// <param name="parentId">父节点ID</param>
        /// <returns></returns>
        WorkCenterClassDTO GetInstance(object parentId);
        /// <summary>
        /// 新增工作中心(组)DTO(接口用)
        /// </summary>
        /// <param name="workCenterClassDTO"></param>
        void Create(WorkCenterClassDTO workCenterClassDTO);

        /// <summary>
        /// （档案导入使用新增接口，新增序列化带入parentCode）
        /// 描述：创建工作中心(组)
        /// </summary>
        /// <param name="workCenterClassDTO"></param>
        void CreateForImport(WorkCenterClassDTO workCenterClassDTO);
        /// <summary>
        /// 重新生成工作中心(组)ext
        /// </summary>
        void ReGenerateExt();
        /// <summary>
        /// 修改工作中心(组)DTO(接口用)
        /// </summary>
        /// <param name="workCenterClassDTO"></param>
        void Update(WorkCenterClassDTO workCenterClassDTO);
        /// <summary>
        /// 删除工作中心(组)DTO(接口用)
        /// </summary>
        /// <param name="workCenterClassDTO"></param>
        void Delete(WorkCenterClassDTO workCenterClassDTO);

        /// <summary>
        /// Takes an OQL filter; it may apply conditions that FindExportList leaves out.
        /// </summary>
        IList FindList(string whereOql);

        /// <summary>
        /// Returns a UFTable.
        /// </summary>
        UFTable FindTable(string whereOql);

        /// <summary>
        /// Selects only the given fields.
        /// </summary>
        UFTable FindTable(string selectFields, string whereOql);

        /// <summary>
        /// Outputs the totals for paging.
        /// </summary>
        UFTable FindPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize);

        /// <summary>
        /// 根据Id得到实体(接口用)
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        WorkCenterClassDTO FindById(object id);
        /// <summary>
        /// 定义树状结构中的查找第一个(接口用)
        /// </summary>
        /// <param name="totalCount">总的实体数要求大于等于3</param>
        /// <param name="dto">选中的工作中心(组)DTO</param>
        /// <param name="whereOql">查询条件</param>
        /// <param name="standandLevel">标准级别</param>
        /// <returns></returns>
        WorkCenterClassDTO FindFirst(out int totalCount, WorkCenterClassDTO dto,string whereOql,int standandLevel);
        /// <summary>
        /// 定义树状结构中的查找最后一个(接口用)
        /// </summary>
        /// <param name="totalCount">总的实体数要求大于等于3</param>
        /// <param name="dto">选中的工作中心(组)DTO</param>
        /// <param name="whereOql">查询条件</param>
        /// <param name="standandLevel">标准级别</param>
        /// <returns></returns>
        WorkCenterClassDTO FindLast(out int totalCount, WorkCenterClassDTO dto,string whereOql,int standandLevel);
        /// <summary>
        /// 定义树状结构中的查找当前节点的下一个(接口用)
        /// </summary>
        /// <param name="totalCount">总的实体数要求大于等于3</param>
        /// <param name="dto">选中的工作中心(组)DTO</param>
        /// <param name="currentIndex">当前实体在兄弟节点中的位置</param>
        /// <param name="whereOql">查询条件</param>
        /// <param name="standandLevel">标准级别</param>
        /// <returns></returns>
        WorkCenterClassDTO FindNext(
            out int totalCount,
            WorkCenterClassDTO dto,
            out int currentIndex,
            string whereOql,
            int standandLevel
            );
        /// <summary>
        /// 定义树状结构中的查找当前节点的上一个(接口用)
        /// </summary>
        /// <param name="totalCount">总的实体数要求大于等于3</param>
        /// <param name="dto">选中的工作中心(组)DTO</param>
        /// <param name="currentIndex">当前实体在兄弟节点中的位置</param>
        /// <param name="whereOql">查询条件</param>
        /// <param name="standandLevel">标准级别</param>
        /// <returns></returns>
        WorkCenterClassDTO FindPrevious(
            out int totalCount,
            WorkCenterClassDTO dto,
            out int currentIndex,
            string whereOql,
            int standandLevel
            );

        /// <summary>
        /// Builds the reference filter for work center groups; hasParent switches which form of the
        /// filter is returned.
        /// </summary>
        string GetWorkCenterClassRefWhere(bool hasParent);

        /// <summary>
        /// 判断当前登录人是否有访问当前id的权限
        /// </summary>
        bool HasAuthoritedForId(string id);

        /// <summary>
        /// 获取下拉框中工作中心(组)的所有得层级
        /// </summary>
        /// <returns></returns>
        List<string> GetWorkCenterClassDepthList();

        /// <summary>
        /// 工作中心(组)导出专用接口，去除了IsEnd查询条件
        /// </summary>
        IList FindExportList(string whereOql);
       
    }
}
