/*
 * Declares the service contract for partner class records, closed over PartnerClassDTO through the
 * entity, print count and find contracts. It covers creating an instance from a parent id, create,
 * update, single and batch delete, list, table and paged queries, record navigation, and a string
 * built for the partner class reference.
 */
using System.Collections;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;

namespace Ufida.T.AA.Interface
{
    public interface IPartnerClassService : IEntityService<PartnerClassDTO>,
                                        IPrintCount<PartnerClassDTO>,
                                        IEntityFindService<PartnerClassDTO>
    {
        /// <summary>
        /// Returns one page as a UFTable, with total rows and total pages assigned to the out
        /// parameters.
        /// </summary>
        UFTable FindByPage(out int totalCount, out int totalPage,
                                            string wheresql, int currentPageIndex, int pageSize);

        PartnerClassDTO GetInstance(object parentID);

        void Create(PartnerClassDTO partnerClassDTO);

        void Update(PartnerClassDTO partnerClassDTO);

        void Delete(PartnerClassDTO partnerClassDTO);

        /// <summary>
        /// The batch delete takes a non-generic IList, so a wrong element type is not caught at
        /// compile time.
        /// </summary>
        void Deletes(IList partnerClassDTOs);

        #region IEntityFindService 成员
        IList FindList(string whereOql);
        UFTable FindTable(string whereOql);
        UFTable FindTable(string selectFields, string whereOql);
        UFTable FindPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize);

        PartnerClassDTO FindById(object id);

        PartnerClassDTO FindFirst(out int totalCount, PartnerClassDTO dto, string whereOql, int standandLevel);

        PartnerClassDTO FindLast(out int totalCount, PartnerClassDTO dto, string whereOql, int standandLevel);

        /// <summary>
        /// Next and Previous take the current dto and also report a position through currentIndex.
        /// </summary>
        PartnerClassDTO FindNext(out int totalCount, PartnerClassDTO dto, out int currentIndex,
                         string whereOql, int standandLevel);

        PartnerClassDTO FindPrevious(out int totalCount, PartnerClassDTO dto, out int currentIndex,
                             string whereOql, int standandLevel);
        #endregion
        /// <summary>
        /// Takes only the hasParent flag and returns a string.
        /// </summary>
        string GetPartnerClassRefWhere(bool hasParent);
    }
}
