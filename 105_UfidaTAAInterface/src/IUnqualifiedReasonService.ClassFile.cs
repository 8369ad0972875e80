/*
 * Service contract for UnqualifiedReasonDTO on the shared interfaces. It adds lookups by id and
 * parent id, single and batch stop-use, and batch delete, with list, table and paged queries over
 * OQL or SQL conditions.
 */
using System.Collections;
using Ufida.T.AA.DTO;
using Ufida.T.Common;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Data;

namespace Ufida.T.AA.Interface
{
	/// <summary>
	/// IUnqualifiedReasonService 接口定义
	/// </summary>
    public interface IUnqualifiedReasonService
        : IEntityService<UnqualifiedReasonDTO>,
        IPrintCount<UnqualifiedReasonDTO>,
        IEntityFindService<UnqualifiedReasonDTO>
    {
        UnqualifiedReasonDTO FindByUnqualifiedReasonID(string unqualifiedReasonID);

        /// <summary>
        /// Returns an untyped IList for a parent id, so callers cast the elements.
        /// </summary>
        IList FindByParentID(string parentID);

        /// <summary>
        /// Takes wheresql and currentPageIndex, while FindPage below takes whereOql and
        /// currentPage; both return totals through out parameters.
        /// </summary>
        UFTable FindByPage(out int totalCount, out int totalPage, string wheresql, int currentPageIndex, int pageSize);
        
        /// <summary>
        /// 增加数组删除
        /// </summary>
        /// <param name="unqualifiedReasonDTOs">要删除的DTO信息</param>
        void DeletePatch(IList unqualifiedReasonDTOs);

        /// <summary>
        /// 描述：批量停用
        /// </summary>
        /// <param name="unqualifiedReasonDTOs">停用的对象集合</param>
        void PatchStopUsed(IList unqualifiedReasonDTOs);

        /// <summary>
        /// Single-DTO counterpart of PatchStopUsed.
        /// </summary>
        void StopUsed(UnqualifiedReasonDTO unqualifiedReasonDTO);

        IList FindList(string whereOql);

        UFTable FindTable(string whereOql);

        UFTable FindPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize);

        /// <summary>
        /// Adds a selectFields string on top of the paged query of FindPage.
        /// </summary>
        UFTable FindFieldPage(out int totalCount, out int totalPage, string selectFields, string whereOql, int currentPage, int pageSize);
    }
}
