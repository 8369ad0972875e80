/*
 * Declares the business-type service on the generic entity, print-count and find contracts. It
 * adds bulk delete by ids, where-clause lists and tables, and paged queries.
 */
using System.Collections;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using System.Collections.Generic;

namespace Ufida.T.AA.Interface
{
    public interface IBusiTypeService : IEntityService<BusiTypeDTO>, IPrintCount<BusiTypeDTO>, IEntityFindService<BusiTypeDTO>
    {
        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="busiTypeIds"></param>
        void Deletes(IList<object> busiTypeIds);

        IList FindList(string whereOql);

        IList FindList(string selectedFields, string whereOql);

        /// <summary>
        /// Takes the same filter as FindList(whereOql) but is kept separate, named for a read that
        /// skips the cache.
        /// </summary>
        IList FindListNeverInCache(string whereOql);

        UFTable FindTable(string whereOql);

        UFTable FindPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize);

        /// <summary>
        /// Paged like FindPage, with selectFields limiting the columns; the totals come back
        /// through the out parameters.
        /// </summary>
        UFTable FindFieldPage(out int totalCount, out int totalPage, string selectFields, string whereOql, int currentPage, int pageSize);
    }
}
