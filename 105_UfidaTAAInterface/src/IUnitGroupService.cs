/*
 * Service contract for UnitGroupDTO on the shared entity, print-count and find interfaces. It adds
 * batch delete by id and three query forms over one OQL condition: an untyped list, a UFTable, and
 * a paged UFTable.
 */
using System.Collections.Generic;
using System.Collections;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Data;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.Interface
{
    public interface IUnitGroupService : IEntityService<UnitGroupDTO>, IPrintCount<UnitGroupDTO>, IEntityFindService<UnitGroupDTO>
    {
        UnitGroupDTO GetInstance();

        /// <summary>
        /// 删除计量单位组信息
        /// </summary>
        /// <param name="unitGroupIds"></param>
        void Deletes(IList<object> unitGroupIds);

        IList FindList(string whereOql);

        /// <summary>
        /// Besides the page data, it reports the total record and page counts through out
        /// parameters.
        /// </summary>
        UFTable FindPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize);

        UFTable FindTable(string whereOql);
    }
}
