using System.Collections.Generic;
using Ufida.T.AA.DTO.UserDefineArticle;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.SystemObject.MelverelGrid;

namespace Ufida.T.AA.Interface.UserDefineArticle
{
    using DTO = Ufida.T.EAP.Domains.DTO;
    using TableInfo = Ufida.T.EAP.SystemObject.MelverelGrid.TableInfo;

    /// <summary>
    /// ② 业务接口，完成对数据的基本操作
    /// </summary>
    public interface IUserDefineArticleIOService
    {
        /// <summary>
        /// 获得档案的tableinfo
        /// </summary>
        /// <param name="articleName">档案名称</param>
        /// <returns>档案数据结构</returns>
        TableInfo GetArticleTableInfo(string articleName);

        /// <summary>
        /// 获取新档案字典
        /// </summary>
        /// <returns>新档案字典的集合</returns>
        IList<UserDefineArticleDictDTO> GetNewArticleDict();

        /// <summary>
        /// 获得用户自定义档案中的值 按照指定字典
        /// </summary>
        /// <param name="articleName">名称</param>
        /// <param name="whereOql">条件</param>
        /// <param name="currentPage">当前页</param>
        /// <param name="pageSize">每页大小</param>
        /// <returns> 自定义档案值 </returns>
        IList<DTO> SearchDataForIO(string articleName, string whereOql, int currentPage, int pageSize);

        /// <summary>
        /// 获得档案字典的tableinfo
        /// </summary>
        /// <returns>档案字典数据结构</returns>
        TableInfo GetArticleDictTableInfo();

        /// <summary>
        /// 获取新档案字典
        /// </summary>
        /// <param name="where">过滤条件</param>
        /// <param name="orderBy">排序</param>
        /// <returns>新档案字典的集合</returns>
        IList<UserDefineArticleDictDTO> GetNewArticleDict(string where, string orderBy);

        /// <summary>
        /// 获取档案类别Info
        /// </summary>
        /// <returns></returns>
        VoucherInfo GetArticleClassVoucher();

        /// <summary>
        /// 判断自定义档案是否被使用
        /// </summary>
        /// <returns></returns>
        bool IsUserDefineArticleUsed();

        /// <summary>
        /// 转换数据结构
        /// </summary>
        /// <param name="articleDictId">档案ID</param>
        /// <param name="dto">档案DTO</param>
        /// <returns>转换数据结构后的档案DTO</returns>
        DTO ReStructDTO(object articleDictId, DTO dto);
    }
}
