/*
 * Service contract for the columns of user-defined archives, typed to UserDefineArticleColumnDTO.
 * Most column lookups are keyed by the owning archive dictionary's ID and return lists for
 * reference, set-up, editing or general filtered and ordered queries. Two members deal with column
 * order through positions: one swaps two columns and one reports the highest position in an
 * archive.
 */
using System.Collections.Generic;
using Ufida.T.BAP.Base;
using Ufida.T.AA.DTO.UserDefineArticle;

namespace Ufida.T.AA.Interface.UserDefineArticle
{
    /// <summary>
    /// ② 业务接口，完成对数据的基本操作
    /// </summary>
    public interface IUserDefineArticleColumnService : IEntityService<UserDefineArticleColumnDTO>,
                                                   IPrintCount<UserDefineArticleColumnDTO>,
                                                   IEntityFindService<UserDefineArticleColumnDTO>
    {
        /// <summary>
        /// 利用档案ID批量删除
        /// </summary>
        /// <param name="ids">批量删除id集合</param>
        void Deletes(IList<object> ids);

        /// <summary>
        /// 获得档案栏目参照类型的数据列表
        /// </summary>
        /// <param name="articleDictId">档案字典的id</param>
        /// <returns>档案字典的集合</returns>
        IList<UserDefineArticleColumnDTO> FindListForReference(object articleDictId);

        /// <summary>
        /// 获得档案栏目参照类型的数据列表
        /// </summary>
        /// <param name="articleName">档案字典的名称</param>
        /// <returns>档案字典的集合</returns>
        IList<UserDefineArticleColumnDTO> FindListForReference(string articleName);

        /// <summary>
        /// 获得档案栏目参照类型的数据列表
        /// </summary>
        /// <param name="articleDictId">档案字典的id</param>
        /// <returns>档案栏目的集合</returns>
        IList<UserDefineArticleColumnDTO> FindListForSet(object articleDictId);

        /// <summary>
        /// Edit-screen counterpart of FindListForSet, scoped by the same archive dictionary ID.
        /// </summary>
        IList<UserDefineArticleColumnDTO> FindListForEdit(object articleDictId);

        /// <summary>
        /// where and orderby are string clauses applied within the archive given by articleDictId.
        /// </summary>
        IList<UserDefineArticleColumnDTO> FindList(object articleDictId, string where, string orderby);

        /// <summary>
        /// Overload without a where argument that takes only ordering.
        /// </summary>
        IList<UserDefineArticleColumnDTO> FindList(object articleDictId, string orderby);

        /// <summary>
        /// Takes two column IDs whose positions are exchanged.
        /// </summary>
        void SwapColPos(object leftColID, object rightColID);

        /// <summary>
        /// Returns the largest column position within the given archive as an int.
        /// </summary>
        int GetMaxColPos(object articleDictId);
    }
}
