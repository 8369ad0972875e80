/*
 * Declares the service contract for RdStyleDTO records. It adds a bulk delete by id list, plus
 * list, table and paged queries, to the generic entity, print-count and find interfaces.
 */
using System.Collections;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;

namespace Ufida.T.AA.Interface
{
	/// <summary>
	/// IRdStyleService 的摘要说明
	/// </summary>
    public interface IRdStyleService : IEntityService<RdStyleDTO>, IPrintCount<RdStyleDTO>, IEntityFindService<RdStyleDTO>
    {
		void Deletes(IList<object> rdStyleIds);
        IList FindList(string whereOql);
        UFTable FindTable(string whereOql);
        UFTable FindPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize);
        UFTable FindFieldPage(out int totalCount, out int totalPage, string selectFields, string whereOql, int currentPage, int pageSize);
    }
}
