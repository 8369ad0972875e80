/*
 * Same shape as the unit-group contract but for UnitDTO. It adds IsHasUsed, which takes one unit
 * id as a string, while Deletes takes ids as objects.
 */
using System.Collections.Generic;
using System.Collections;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Data;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.Interface
{
    public interface IUnitService : IEntityService<UnitDTO>, IPrintCount<UnitDTO>, IEntityFindService<UnitDTO>
    {
        UnitDTO GetInstance();
        void Deletes(IList<object> unitIds);

        IList FindList(string whereOql);

        UFTable FindTable(string whereOql);

        /// <summary>
        /// Totals come back through out parameters together with the requested page.
        /// </summary>
        UFTable FindPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize);

        bool IsHasUsed(string unitid);
    }

}
