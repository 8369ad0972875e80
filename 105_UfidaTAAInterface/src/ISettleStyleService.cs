/*
 * Declares the service contract for SettleStyleDTO records. Beyond the generic entity interfaces,
 * it adds an instance factory and a bulk delete by id list. It also adds list, table and paged
 * queries, an update named for an upgrade tool, and a string-to-string dictionary lookup.
 */
using System.Collections;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;

namespace Ufida.T.AA.Interface
{
	/// <summary>
	/// ISettleStyleService 的摘要说明
	/// </summary>
    public interface ISettleStyleService : IEntityService<SettleStyleDTO>, IPrintCount<SettleStyleDTO>, IEntityFindService<SettleStyleDTO>
    {
        SettleStyleDTO GetInstance();

        void Deletes(IList<object> settleStyleIds);
        IList FindList(string whereOql);
        UFTable FindTable(string whereOql);
        UFTable FindPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize);
        UFTable FindFieldPage(out int totalCount, out int totalPage, string selectFields, string whereOql, int currentPage, int pageSize);

        void UpdateOForUpgradeTool(SettleStyleDTO dto);

        Dictionary<string, string> GetSystemUsedSettleStyle();

    }
}
