/*
 * Declares the service contract for SuiteDTO records. It adds a copy method with an int
 * copyMethod, a child-table query by string id, a list query and an auth SQL lookup to the voucher
 * and entity interfaces.
 */
using System.Collections;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;

namespace Ufida.T.AA.Interface
{
	/// <summary>
	/// ISuiteService 的摘要说明
	/// </summary>
    public interface ISuiteService : IVoucherService<SuiteDTO>, IEntityService<SuiteDTO>, IPrintCount<SuiteDTO>, IEntityFindService<SuiteDTO>, IVoucherFindService<SuiteDTO>
    {
        SuiteDTO SuiteCopy(SuiteDTO suiteDTO, int copyMethod);

        UFTable FindChildTable(string id);

        IList FindList(string whereOql);

        IList<string> getAuthSql();
    }
}
