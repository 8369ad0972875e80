/*
 * Declares the partner inventory service over PartnerInventoryDTO. It inherits no base contracts
 * and declares its own members. Records can be looked up by their own id string, by inventory id
 * or by partner id, paged, created, updated, deleted singly or in batch, and stopped singly or in
 * batch.
 */
using System.Collections;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Data;

namespace Ufida.T.AA.Interface
{
    public interface IPartnerInventoryService
    {
        /// <summary>
        /// The lookup by its own id returns one DTO, while the lookups by inventory id or partner
        /// id return an untyped IList.
        /// </summary>
        PartnerInventoryDTO FindByPartnerInventoryID(string partnerInventoryID);
        IList FindByInventoryID(string inventoryID);
        IList FindByPartnerID(string partnerID);
        UFTable FindByPage(out int totalCount, out int totalPage,
                                        string wheresql, int currentPageIndex, int pageSize);

        PartnerInventoryDTO GetInstance(object partneID);

        void Create(PartnerInventoryDTO partnerInventoryDTO);

        void Update(PartnerInventoryDTO partnerInventoryDTO);

        void Delete(PartnerInventoryDTO partnerInventoryDTO);

        /// <summary>
        /// Batch delete and batch stop both take a non-generic IList, with no compile-time element
        /// type.
        /// </summary>
        void DeletePatch(IList partnerInventoryDTOs);

        void PatchStopUsed(IList partnerInventoryDTOs);

        void StopUsed(PartnerInventoryDTO partnerInventoryDTO);

        #region IEntityFindService 成员
        IList FindList(string whereOql);
        UFTable FindTable(string whereOql);
        UFTable FindPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize);

        /// <summary>
        /// FindById takes the id as object, while FindByPartnerInventoryID takes a string.
        /// </summary>
        PartnerInventoryDTO FindById(object id);

        PartnerInventoryDTO FindFirst(out int totalCount, PartnerInventoryDTO dto, string whereOql, int standandLevel);

        PartnerInventoryDTO FindLast(out int totalCount, PartnerInventoryDTO dto, string whereOql, int standandLevel);

        /// <summary>
        /// Next and Previous take the current dto and also report a position through currentIndex.
        /// </summary>
        PartnerInventoryDTO FindNext(out int totalCount, PartnerInventoryDTO dto, out int currentIndex,
                         string whereOql, int standandLevel);

        PartnerInventoryDTO FindPrevious(out int totalCount, PartnerInventoryDTO dto, out int currentIndex,
                             string whereOql, int standandLevel);
        #endregion
    }
}
