/*
 * Declares the bank account service on the generic entity, print-count and find contracts. It adds
 * bulk delete, where-clause lists and tables, paged queries, a currency update by dsName,
 * certificate bytes, and lists that carry images.
 */
using System.Collections;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;

namespace Ufida.T.AA.Interface
{
    public interface IBankAccountService : IEntityService<BankAccountDTO>,
                                                    IPrintCount<BankAccountDTO>,
                                                    IEntityFindService<BankAccountDTO>
    {
        BankAccountDTO GetInstance();

        void Deletes(IList bankAccountDTOs);

        IList FindList(string whereOql);

        /// <summary>
        /// 查询放数据库中运行服务器
        /// </summary>
        /// <param name="whereOql"></param>
        /// <returns></returns>
        UFTable FindTable(string whereOql);

        UFTable FindPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize);
        
        /// <summary>
        /// Like FindPage, but selectFields limits the returned columns; both overloads report
        /// totals through out parameters.
        /// </summary>
        UFTable FindFieldPage(out int totalCount, out int totalPage, string selectFields, string whereOql, int currentPage, int pageSize);
        void UpdateBankAccountCurrency(string dsName);

        /// <summary>
        /// Keyed by an int account id, unlike the other lookups here, and returns raw bytes.
        /// </summary>
        byte[] GetCertificateByAccountID(int bankAccountId);

        List<BankAccountDTO> FindListWithImage(string whereOql);

        void PreCreateBankAccount();
    }
}
