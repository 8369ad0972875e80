using System.Collections;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;

namespace Ufida.T.AA.Interface
{
    /// <summary>
    /// Partner class tree service. Navigation methods below keep to a set tree depth.
    /// </summary>
    public interface ICopartnerClassService : IEntityService<CPMCopartnerClassDTO>,
                                                    IPrintCount<CPMCopartnerClassDTO>,
                                                    IEntityFindService<CPMCopartnerClassDTO>
    {

        /// <summary>
        /// totalCount and totalPage cover the whole filtered set.
        /// </summary>
        UFTable FindByPage(out int totalCount, out int totalPage, string wheresql, int currentPageIndex, int pageSize);

        /// <summary>
        /// 初始化一个往来单位分类。
        /// </summary>
        /// <param name="parentID"></param>
        /// <returns></returns>
        CPMCopartnerClassDTO GetInstance(object parentID);
        
        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="partnerClassDTO"></param>
        void Create(CPMCopartnerClassDTO partnerClassDTO);

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="partnerClassDTO"></param>
        void Update(CPMCopartnerClassDTO partnerClassDTO);


        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="partnerClassDTO"></param>
        void Delete(CPMCopartnerClassDTO partnerClassDTO);

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="CPMCopartnerClassDTOs"></param>
        void Deletes(IList CPMCopartnerClassDTOs);

        //
        //查询方法
        //
        IList FindList(string whereOql);

        /// <summary>
        /// Returns the rows as a UFTable.
        /// </summary>
        UFTable FindTable(string whereOql);

        /// <summary>
        /// selectFields limits the columns.
        /// </summary>
        UFTable FindTable(string selectFields, string whereOql);

        /// <summary>
        /// Returns one page. The out values describe the full set.
        /// </summary>
        UFTable FindPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize);

        /// <summary>
        /// Returns the partner class with this id.
        /// </summary>
        CPMCopartnerClassDTO FindById(object id);

        /// <summary>
        /// 在条件下获取符合往来标准的第一个dto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        CPMCopartnerClassDTO FindFirst(out int totalCount, CPMCopartnerClassDTO dto, string whereOql,int standandLevel);

        /// <summary>
        /// 在条件下获取符合往来深度标准的最后一个dto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        CPMCopartnerClassDTO FindLast(out int totalCount, CPMCopartnerClassDTO dto, string whereOql,int standandLevel);

        /// <summary>
        /// 在条件下获取符合往来深度标准的下一个dto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        CPMCopartnerClassDTO FindNext(out int totalCount, CPMCopartnerClassDTO dto, out int currentIndex, string whereOql,int standandLevel);

        /// <summary>
        /// 在条件下获取符合往来深度标准的上一个dto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        CPMCopartnerClassDTO FindPrevious(out int totalCount, CPMCopartnerClassDTO dto, out int currentIndex, string whereOql,int standandLevel);

        /// <summary>
        /// 取往来单位分类的基础信息引用SQL
        /// </summary>
        /// <param name="hasParent">是否有父级分类</param>
        /// <returns>基础信息引用SQL</returns>
        string GetCopartnerClassRefWhere(bool hasParent);
    }
}
