/*
 * Declares the service contract for logistics company records: creating an instance from a parent
 * id, create, update, single and batch delete, and several query shapes over the same records.
 * Results come back as typed LogisticsCampanyDTO objects, as untyped IList results or as UFTable
 * row sets.
 */
using System.Collections;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;

namespace Ufida.T.AA.Interface
{
    /// <summary>
    /// Builds on the generic entity, print count and find service contracts, each closed over
    /// LogisticsCampanyDTO.
    /// </summary>
    public interface ILogisticsCampanyService : IEntityService<LogisticsCampanyDTO>,
                                        IPrintCount<LogisticsCampanyDTO>,
                                        IEntityFindService<LogisticsCampanyDTO>
    {
        /// <summary>
        /// Returns one page as a UFTable and reports the overall row count and page count through
        /// the out parameters, which every implementation must assign before returning.
        /// </summary>
        UFTable FindByPage(out int totalCount, out int totalPage,
                                            string wheresql, int currentPageIndex, int pageSize);

        LogisticsCampanyDTO GetInstance(object parentID);

        void Create(LogisticsCampanyDTO logisticsCampanyDTO);

        void Update(LogisticsCampanyDTO logisticsCampanyDTO);

        void Delete(LogisticsCampanyDTO logisticsCampanyDTO);

        /// <summary>
        /// Takes a non-generic IList, so the element type is not checked at compile time.
        /// </summary>
        void Deletes(IList logisticsCampanyDTOs);

        #region IEntityFindService 成员
        IList FindList(string whereOql);
        UFTable FindTable(string whereOql);
        UFTable FindTable(string selectFields, string whereOql);
        UFTable FindPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize);

        LogisticsCampanyDTO FindById(object id);

        LogisticsCampanyDTO FindFirst(out int totalCount, LogisticsCampanyDTO dto, string whereOql, int standandLevel);

        LogisticsCampanyDTO FindLast(out int totalCount, LogisticsCampanyDTO dto, string whereOql, int standandLevel);

        /// <summary>
        /// Next and Previous take the current dto and also report a position through currentIndex,
        /// while First and Last report only totalCount.
        /// </summary>
        LogisticsCampanyDTO FindNext(out int totalCount, LogisticsCampanyDTO dto, out int currentIndex,
                         string whereOql, int standandLevel);

        LogisticsCampanyDTO FindPrevious(out int totalCount, LogisticsCampanyDTO dto, out int currentIndex,
                             string whereOql, int standandLevel);
        #endregion
        /// <summary>
        /// Takes only the hasParent flag and returns a string.
        /// </summary>
        string GetLogisticsCampanyRefWhere(bool hasParent);
    }
}
