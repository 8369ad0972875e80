using System;
using System.Collections.Generic;
using System.Data;
using Ufida.T.AA.DTO;
using Ufida.T.AA.DTO.UserDefineArticle;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Domains;

namespace Ufida.T.AA.Interface.UserDefineArticle
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    ///  档案扩展信息事件
    /// </summary>
    /// <param name="id">档案ID</param>
    /// <param name="ts">时间戳</param>
    public delegate void TsChanged(string id, string ts);

    /// <summary>
    /// ② 业务接口，完成对数据的基本操作
    /// </summary>
    public interface IUserDefineArticleService : IEntityService<UserDefineArticleDTO>,
                                                   IPrintCount<UserDefineArticleDTO>,
                                                   IEntityFindService<UserDefineArticleDTO>
    {
        /// <summary>
        /// 通过登录用户名称取得所在市场组织对象
        /// </summary>
        /// <returns>市场组织对象</returns>
        MarketingOrganDTO GetMarketByCurrentUser();

        /// <summary>
        /// 创建空的用户自定义档案DTO
        /// </summary>
        /// <param name="articleName">档案字典名称</param>
        /// <returns>空的用户自定义档案DTO</returns>
        DTO CreateEmptyInstance(string articleName);

        /// <summary>
        /// 根据指定档案得到它下面的子节点数
        /// </summary>
        /// <param name="articleName">字典名称</param>
        /// <param name="Id">父节点</param>
        /// <returns></returns>
        int GetCountOfListChildByClass(string articleName, object Id);

        /// <summary>
        /// 创建一个档案
        /// </summary>
        /// <param name="articleName">档案名称</param>
        /// <param name="dto">档案DTO</param>
        void Create(String articleName, DTO dto);

        /// <summary>
        /// 修改一个档案
        /// </summary>
        /// <param name="articleName">档案名称</param>
        /// <param name="dto">档案DTO</param>
        void Update(String articleName, DTO dto);

        /// <summary>
        /// 修改市场组织档案的扩展信息
        /// </summary>
        void UpdateMarketingOrganExInfo(Dictionary<string, string> exInfo);

        /// <summary>
        /// 删除一个档案
        /// </summary>
        /// <param name="articleName">档案名称</param>
        /// <param name="dto">档案DTO</param>
        void Delete(String articleName, DTO dto);

        /// <summary>
        /// 批量删除档案
        /// </summary>
        /// <param name="articleName">档案名称</param>
        /// <param name="Ids">档案ID</param>
        void Deletes(string articleName, IList<object> Ids);

        /// <summary>
        /// 用户自定义档案查询，返回查询后的UFT
        /// </summary>
        /// <param name="articleName">档案名称</param>
        /// <param name="selectFields">查询项名称列表</param>
        /// <param name="whereOql">条件</param>
        /// <param name="orderby">排序</param>
        /// <returns>查询后的UFT</returns>
        UFTable SearchTable(string articleName, string selectFields, string whereOql, string orderby);

        /// <summary>
        /// 用户自定义档案查询，返回查询后的UFT
        /// </summary>
        /// <param name="articleName">档案名称</param>
        /// <param name="top">取前n条记录</param>
        /// <param name="selectFields">查询项名称列表</param>
        /// <param name="whereOql">条件</param>
        /// <param name="orderby">排序</param>
        /// <returns>查询后的UFT</returns>
        UFTable SearchTable(string articleName, int top, string selectFields, string whereOql, string orderby);

        /// <summary>
        /// 用户自定义档案查询，返回查询后的UFT
        /// </summary>
        /// <param name="articleName">档案名称</param>
        /// <param name="selectFields">查询项名称列表</param>
        /// <param name="whereOql">条件</param>
        /// <param name="orderby">排序</param>
        /// <param name="currentPage">当前页号</param>
        /// <param name="pageSize">显示页大小</param>
        /// <returns>查询后的UFT</returns>
        UFTable SearchTablePage(string articleName,
                                            string selectFields,
                                            string whereOql,
                                            string orderby,
                                            int currentPage,
                                            int pageSize);

        /// <summary>
        /// 用户自定义档案查询，返回查询后的数据
        /// </summary>
        /// <param name="articleName">档案名称</param>
        /// <param name="totalCount">总记录数</param>
        /// <param name="totalPage">总页数</param>
        /// <param name="whereOql">条件</param>
        /// <param name="orderby">排序</param>
        /// <param name="currentPage">当前页号</param>
        /// <param name="pageSize">显示页大小</param>
        /// <returns>查询后的数据</returns>
        IList<DTO> SearchPage(string articleName,
                            out int totalCount,
                            out int totalPage,
                            string whereOql,
                            string orderby,
                            int currentPage,
                            int pageSize);

        /// <summary>
        /// 查询档案DTO
        /// </summary>
        /// <param name="articleName">档案名称</param>
        /// <param name="condition">条件</param>
        /// <param name="currentPage">当前页号</param>
        /// <param name="pageSize">显示页大小</param>
        /// <returns>档案DTO</returns>
        IList<DTO> SearchData(string articleName, string condition, int currentPage, int pageSize);

        /// <summary>       
        /// 选择部门、货位档案时，查询带节点的DTO
        /// </summary>
        /// <param name="articleName">档案名</param>
        /// <param name="currentId">当前id</param>
        /// <param name="where">条件</param>
        /// <returns>datatable</returns>
        DataTable SearchTreeData(string articleName, object currentId, string where);

        /// <summary>
        /// 用户自定义档案查询，返回查询后的数据
        /// </summary>
        /// <param name="articleName">档案名称</param>
        /// <param name="whereOql">条件</param>
        /// <param name="orderby">排序</param>
        /// <returns>查询后的数据</returns>
        IList<DTO> SearchPage(string articleName, string whereOql, string orderby);

        /// <summary>
        /// 按根据属性查询下一条记录
        /// </summary>
        /// <param name="articleName">档案名称</param>
        /// <param name="Id">档案ID</param>
        /// <returns>档案DTO</returns>
        DTO FindNext(string articleName, object Id);

        /// <summary>
        /// 按属性查询上一条记录
        /// </summary>
        /// <param name="articleName">档案名称</param>
        /// <param name="Id">档案ID</param>
        /// <returns>档案DTO</returns>
        DTO FindPrevious(string articleName, object Id);

        /// <summary>
        /// 判断是否第一条记录
        /// </summary>
        /// <param name="articleName">档案名称</param>
        /// <param name="Id">档案ID</param>
        /// <returns></returns>
        bool IsFirst(string articleName, object Id);

        /// <summary>
        /// 判断是否最后条记录
        /// </summary>
        /// <param name="articleName">档案名称</param>
        /// <param name="Id">档案ID</param>
        /// <returns></returns>
        bool IsLast(string articleName, object Id);

        /// <summary>
        /// 根据档案树的父亲的节点查询最后一条记录
        /// </summary>
        /// <param name="articleName">档案名称</param>
        /// <param name="parentId">上级档案ID</param>
        /// <returns>档案DTO</returns>
        DTO FindLast(string articleName, object parentId);

        /// <summary>
        /// 根据档案树的父亲的节点查询子节点的个数
        /// </summary>
        /// <param name="articleName">档案名称</param>
        /// <param name="parentId">上级档案ID</param>
        /// <returns>子节点个数</returns>
        int GetChildCountByIdParent(string articleName, object parentId);

        /// <summary>
        /// 按属性查询DTO
        /// </summary>
        /// <param name="articleName">档案名称</param>
        /// <param name="Id">档案ID</param>
        /// <returns>档案DTO</returns>
        DTO GetInstanceById(string articleName, object Id);

        /// <summary>
        /// 按入库日期作为排序统计数据明细账的记录数
        /// </summary>
        /// <param name="Id">档案ID</param>
        /// <returns>记录数</returns>
        int GetRecordCount(string articleName, string Id);

        /// <summary>
        /// 获得档案列表
        /// </summary>
        /// <param name="typeId">类型ID</param>
        /// <param name="pageSize">每页显示记录数</param>
        /// <param name="pageNumb">页码</param>
        /// <param name="beginId">开始ID</param>
        /// <param name="flag">1大于，-1小于，0等于</param>
        /// <param name="articleName">档案名称</param>
        /// <returns></returns>
        IList<DTO> GetRecordList(string typeId, int pageSize, int pageNumb, string beginId, int flag, string articleName);

        /// <summary>
        /// 得到一段记录的唯一Id(按筛选) 建议使用sqlserver的方式效率更高
        /// </summary>
        /// <param name="firstIndex">绝对定位开始index(从1开始)</param>
        /// <param name="lastIndex">绝对定位结束index</param>
        /// <param name="typeId">类型ID</param>
        /// <param name="articleName">档案名称</param>
        /// <returns>Data Table</returns>
        DataTable GetYinZiRecordIds(string firstIndex, string lastIndex, string typeId, string articleName);

        /// <summary>
        /// 时间戳变化时的事件
        /// </summary>
        TsChanged OnTsChanged { get; set; }
    }
}
