using System.Collections;
using System.Collections.Generic;
using Ufida.T.GL.DTO.FindBalance;
using Ufida.T.GL.DTO.GLDoc;


namespace Ufida.T.GL.Interface.Balance
{
    /// <summary>
    /// Balance lookup and write-off status checks for documents and opening balances.
    /// </summary>
    public interface IBalanceService
    {
        /// <summary>
        /// isIncludeUnPost decides whether entries that are not yet posted count toward the
        /// balance.
        /// </summary>
        FindBalanceDTO GetBalance(bool isIncludeUnPost, DocDTO docDto);

        /// <summary>
        /// 期初对象是否被核销
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        IList AccAuxPeriodBeginIsWriteOffed(object id);

        /// <summary>
        /// 辅助期初明细是否被核销
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        bool AuxPeriodBeginDetailIsWriteOffed(object id);


        /// <summary>
        /// 凭证是否被核销
        /// </summary>
        /// <param name="docDto"></param>
        /// <returns></returns>
        bool IsDocWriteOffed(DocDTO docDto);

        /// <summary>
        /// 根据日记账id查找凭证id
        /// </summary>
        /// <param name="idjournal"></param>
        /// <returns></returns>
        object FindDocIdByJournalID(object idjournal);
    }
}
