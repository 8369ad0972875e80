using System.Collections.Generic;
using Ufida.T.AA.DTO.UserDefineArticle;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.Interface.UserDefineArticle
{
    /// <summary>
    /// ② 业务接口，完成对数据的基本操作
    /// </summary>
    public interface IUserDefineArticleDictService : IEntityService<UserDefineArticleDictDTO>,
                                                   IPrintCount<UserDefineArticleDictDTO>,
                                                   IEntityFindService<UserDefineArticleDictDTO>
    {
        /// <summary>
        /// 批量删除,用于节点授权删除，删除时触发事件，删除相关授权数据
        /// </summary>
        /// <param name="ids">批量删除id集合</param>
        void Deletes(IList<object> ids);

        /// <summary>
        /// 获得档案的set类型的档案字典表
        /// </summary>
        /// <returns>档案字典的集合</returns>
        IList<UserDefineArticleDictDTO> FindListForSet();

        /// <summary>
        /// 通过where条件获得档案的set类型的档案字典表
        /// </summary>
        /// <returns>档案字典的集合</returns>
        IList<UserDefineArticleDictDTO> FindListForSet(string searchSql);

        /// <summary>
        /// 获得档案的set类型的档案字典表
        /// </summary>
        /// <returns>档案字典的集合</returns>
        IList<UserDefineArticleDictDTO> FindListForReference();

        /// <summary>
        /// 通过名称获得档案字典
        /// </summary>
        /// <param name="articleName">名称</param>
        UserDefineArticleDictDTO GetInstanceByName(string articleName);

        /// <summary>
        /// 通过where条件获得一个档案字典
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        UserDefineArticleDictDTO GetInstance(string where);

        /// <summary>
        /// 判断档案是否被使用
        /// </summary>
        /// <param name="articleName">档案名称</param>
        /// <returns>True：被使用;False：没被使用</returns>
        bool IsUserDefineArticleDictUsed(string articleName);

        /// <summary>
        /// 判断档案是否有数据
        /// </summary>
        /// <param name="articleName">档案名称</param>
        /// <returns>True：有数据;False：没数据</returns>
        bool IsUserDefineArticleHasData(string articleName);

        #region IO 档案导入导出使用

        /// <summary>
        /// 获得所有档案IO用
        /// </summary>
        /// <param name="dataBaseName">档案类型</param>
        /// <returns>档案集合</returns>
        IList<string> GetUserDefineArticleDict(string dataBaseName);

        /// <summary>
        /// 重置Metadata的缓存
        /// </summary>
        /// <param name="dsName"></param>
        void ResetMetaDataCache(string dsName);

        #endregion
    }
}
