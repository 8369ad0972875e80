/*
 * Declares the service contract for ProcessTeamDTO records. To the generic entity, print-count and
 * find interfaces it adds an instance factory, two delete forms, and list, table and paged queries
 * filtered by a where string.
 */
using System.Collections;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;

namespace Ufida.T.AA.Interface
{
	/// <summary>
	/// IProcessTeamService 的摘要说明
	/// </summary>
    public interface IProcessTeamService : IEntityService<ProcessTeamDTO>, IPrintCount<ProcessTeamDTO>, IEntityFindService<ProcessTeamDTO>
    {
        UFTable FindByPage(out int totalCount, out int totalPage, string wheresql, int currentPageIndex, int pageSize);

        ProcessTeamDTO GetInstance();

        void Deletes(IList<object> ProcessTeamIds);
		void DeletePatch(IList ProcessTeamDTOs);
        IList FindList(string whereOql);
        UFTable FindTable(string whereOql);
        UFTable FindPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize);
        /// <summary>
        /// Paged like FindPage but with a selectFields string ahead of the filter, and both report
        /// totals through out parameters.
        /// </summary>
        UFTable FindFieldPage(out int totalCount, out int totalPage, string selectFields, string whereOql, int currentPage, int pageSize);
    }
}
