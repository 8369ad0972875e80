/*
 * Declares read-only queries for BOM process rows by id, by BOM id, by where clause or by page,
 * plus GetInstance keyed by a BOM id.
 */
using System.Collections;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Data;

namespace Ufida.T.AA.Interface
{
    public interface IBOMProcessService
    {
        //
        //查询方法
        //

        BOMProcessDTO FindByID(string bomProcessID);

        IList FindByBOMID(string bomID);

        IList FindAll();

        IList FindList(string whereOql);

        UFTable FindTable(string whereOql);

        UFTable FindByPage(out int totalCount, out int totalPage, string wheresql, int currentPageIndex, int pageSize);

        BOMProcessDTO GetInstance(object bomID);
    
    }
}
