/*
 * Declares the contract for warning message rules: paged and filtered queries, lookup by id or by
 * code, create, update and delete, plus an existence check by code.
 */
using System.Collections.Generic;
using Ufida.T.EAP.Data;
using Ufida.T.SM.Domain;
using Ufida.T.SM.DTO;
using Ufida.T.SM.MessageCenter.DTO;

namespace Ufida.T.SM.MessageCenter.Interface
{
    public interface IWarningMessageRule
    {
        void Delete(WarningMessageRuleDTO dto);
        void CreateBeforeDelete(WarningMessageRuleDTO dto);
        /// <summary>
        /// Returns one page and reports the total rows and total pages through the out parameters.
        /// </summary>
        UFTable FindPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize);
        UFTable FindFieldPage(out int totalCount, out int totalPage, string selectFields, string whereOql, int currentPage, int pageSize);
        IList<WarningMessageRuleDTO> FindList(string whereOql);
        UFTable FindTable(string whereOql);
        void Create(WarningMessageRuleDTO dto);
        void Update(WarningMessageRuleDTO dto);
        WarningMessageRuleDTO FindById(string id);
        WarningMessageRuleDTO FindByCode(string code);
        bool IsExist(string code);
    }
}
