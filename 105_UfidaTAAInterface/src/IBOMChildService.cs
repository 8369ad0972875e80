/*
 * Declares read-only queries for bill-of-materials child rows: by id, by parent BOM id, by
 * where-clause strings as DTO lists or UFTable results, and by page.
 */
using System.Collections;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Data;

namespace Ufida.T.AA.Interface
{
    public interface IBOMChildService
    {
        //
        //查询方法 
        //

        BOMChildDTO FindByBOMChildID(string bomChildID);

        BOMChildDTO FindByID(string bomChildID);

        IList FindByBOMID(string parentID);

        IList FindAll();

        IList FindList(string wheresql);

        IList FindList(string selectedField, string wheresql);

        UFTable FindTable(string wheresql);

        UFTable FindTable(string selectField, string wheresql);

        /// <summary>
        /// totalCount and totalPage are output parameters, filled in along with the returned page
        /// of rows.
        /// </summary>
        UFTable FindByPage(out int totalCount, out int totalPage, string wheresql, int currentPageIndex, int pageSize);

        BOMChildDTO GetInstance(object bomID);
        
        string GetChildIdByCodeName(string name, string code);

        /// <summary>
        /// Turns searchSql into another SQL string, steered by directionMethod and reverseFlag,
        /// without running it.
        /// </summary>
        string GetSearchDataSearchSql(string searchSql, int directionMethod, bool reverseFlag);

        UFTable GetSearchData(string searchSql);
    }
}
