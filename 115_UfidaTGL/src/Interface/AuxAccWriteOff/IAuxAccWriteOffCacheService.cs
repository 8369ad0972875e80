using System.Collections;
using System.Collections.Generic;
using Ufida.T.BAP.Base;
using Ufida.T.GL.DTO.AuxAccWriteOff;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Domains;

namespace Ufida.T.GL.Interface.AuxAccWriteOff
{
    /// <summary>
    /// Reads and cancels write-off history; each query comes in list, paged, sum and count forms.
    /// </summary>
    public interface IAuxAccWriteOffCacheService : IVoucherService<WriteOffHistoryDTO>, IPrintCount<WriteOffHistoryDTO>
    {
        /// <summary>
        /// 显示核销历史列表
        /// </summary>
        /// <param name="qryPara"></param>
        /// <returns></returns>
        UFTable GetWriteOffHistoryTable(WriteOffHistoryQryParaDTO qryPara);

        /// <summary>
        /// 关联查询核销历史列表表格
        /// </summary>
        /// <param name="idEntry"></param>
        /// <param name="idAuxAcc"></param>
        /// <returns></returns>
        UFTable AssociateQueryTableByDoc(string idEntry, string idAuxAcc);
        /// <summary>
        /// Associated-query table for a write-off journal (report) id.
        /// </summary>
        UFTable AssociateQueryTableByReport(string idWriteOffJournal);
        /// <summary>
        /// Associated-query table for a write-off batch number.
        /// </summary>
        UFTable AssociateQueryTableByWriteOff(string writeOffBatchNo);
        /// <summary>
        /// Associated-query table for a period range plus a list of document types, used by the
        /// reverse write-off table.
        /// </summary>
        UFTable AssociateQueryTableByUnBook(string idBeginPeriod, string idEndPeriod, string idDocTypeLists);
        /// <summary>
        /// 批量取消核销
        /// </summary>
        /// <param name="historylist"></param>
        void CanelWriteOff(IList historylist);

        /// <summary>
        /// Cancels write-offs given as cached history DTOs rather than as a plain list.
        /// </summary>
        void CanelWriteOffForCacheList(IList<WriteOffHistoryCacheDTO> historycachelist);

        #region 显示核销历史

        /// <summary>
        /// 查询核销历史
        /// </summary>
        /// <param name="para"></param>
        /// <returns></returns>
        IList GetWriteOffHistoryList(WriteOffHistoryQryParaDTO para);

        /// <summary>
        /// begin and end give the row window of the page; they use the same convention as the other
        /// Page methods in this interface.
        /// </summary>
        IList GetWriteOffHistoryListPage(WriteOffHistoryQryParaDTO para, int begin, int end);

        /// <summary>
        /// 求和
        /// </summary>
        /// <param name="para"></param>
        /// <returns></returns>
        string SumWriteOffOrigAmountDefault(WriteOffHistoryQryParaDTO para);

        /// <summary>
        /// Sum of the write-off amount in the functional currency; SumWriteOffOrigAmountDefault
        /// sums the original currency.
        /// </summary>
        string SumWriteOffAmountDefault(WriteOffHistoryQryParaDTO para);

        /// <summary>
        /// Row count for the same filter, used to drive paging.
        /// </summary>
        int GetCountDefault(WriteOffHistoryQryParaDTO para);

        #endregion

        #region 关联查询核销历史

        /// <summary>
        /// 按凭证查询核销历史
        /// </summary>
        /// <param name="idEntry"></param>
        /// <returns></returns>
        IList AssociateQueryListByDoc(string idEntry, string idAuxAcc);

        /// <summary>
        /// Paged form of AssociateQueryListByDoc.
        /// </summary>
        IList AssociateQueryListPageByDoc(string idEntry, string idAuxAcc, int begin, int end);

        /// <summary>
        /// 按凭证求和
        /// </summary>
        /// <param name="idEntry"></param>
        /// <returns></returns>
        string SumWriteOffOrigAmountByDoc(string idEntry, string idAuxAcc);

        /// <summary>
        /// Functional-currency sum for the entry and auxiliary account.
        /// </summary>
        string SumWriteOffAmountByDoc(string idEntry, string idAuxAcc);

        /// <summary>
        /// 按凭证计数
        /// </summary>
        /// <param name="idEntry"></param>
        /// <returns></returns>
        int GetCountByDoc(string idEntry, string idAuxAcc);

        /// <summary>
        /// 按报表查询核销历史
        /// </summary>
        /// <param name="idWriteOffJournal"></param>
        /// <returns></returns>
        IList AssociateQueryListByReport(string idWriteOffJournal);

        /// <summary>
        /// Paged form of AssociateQueryListByReport.
        /// </summary>
        IList AssociateQueryListPageByReport(string idWriteOffJournal, int begin, int end);

        /// <summary>
        /// 按报告求和
        /// </summary>
        /// <param name="idWriteOffJournal"></param>
        /// <returns></returns>
        string SumWriteOffOrigAmountByReport(string idWriteOffJournal);

        /// <summary>
        /// Functional-currency sum for the write-off journal.
        /// </summary>
        string SumWriteOffAmountByReport(string idWriteOffJournal);

        /// <summary>
        /// 按报告计数
        /// </summary>
        /// <param name="idWriteOffJournal"></param>
        /// <returns></returns>
        int GetCountByReport(string idWriteOffJournal);

        /// <summary>
        /// 按核销批号查询核销历史
        /// </summary>
        /// <param name="writeOffBatchNo"></param>
        /// <returns></returns>
        IList AssociateQueryListByWriteOff(string writeOffBatchNo);

        /// <summary>
        /// Paged form of AssociateQueryListByWriteOff.
        /// </summary>
        IList AssociateQueryListPageByWriteOff(string writeOffBatchNo, int begin, int end);

        /// <summary>
        /// 按核销批号求和
        /// </summary>
        /// <param name="writeOffBatchNo"></param>
        /// <returns></returns>
        string SumWriteOffOrigAmountByWriteOff(string writeOffBatchNo);

        /// <summary>
        /// Functional-currency sum for the batch number.
        /// </summary>
        string SumWriteOffAmountByWriteOff(string writeOffBatchNo);

        /// <summary>
        /// 按核销批号计数
        /// </summary>
        /// <param name="writeOffBatchNo"></param>
        /// <returns></returns>
        int GetCountByWriteOff(string writeOffBatchNo);

        /// <summary>
        /// 按反核销表查询核销历史
        /// </summary>
        /// <param name="idBeginPeriod"></param>
        /// <param name="idEndPeriod"></param>
        /// <param name="idDocTypeLists"></param>
        /// <returns></returns>
        IList AssociateQueryListByUnBook(string idBeginPeriod, string idEndPeriod, string idDocTypeLists);

        /// <summary>
        /// Paged form of AssociateQueryListByUnBook.
        /// </summary>
        IList AssociateQueryListPageByUnBook(string idBeginPeriod, string idEndPeriod, string idDocTypeLists, int begin, int end);

        /// <summary>
        /// 按反核销表求和
        /// </summary>
        /// <param name="idBeginPeriod"></param>
        /// <param name="idEndPeriod"></param>
        /// <param name="idDocTypeIds"></param>
        /// <returns></returns>
        string SumWriteOffOrigAmountByUnBook(string idBeginPeriod, string idEndPeriod, string idDocTypeIds);

        /// <summary>
        /// Functional-currency sum for the reverse write-off query.
        /// </summary>
        string SumWriteOffAmountByUnBook(string idBeginPeriod, string idEndPeriod, string idDocTypeIds);

        /// <summary>
        /// 按反核销表计数
        /// </summary>
        /// <param name="idBeginPeriod"></param>
        /// <param name="idEndPeriod"></param>
        /// <param name="idDocTypeIds"></param>
        /// <returns></returns>
        int GetCountByUnBook(string idBeginPeriod, string idEndPeriod, string idDocTypeIds);

        /// <summary>
        /// 反核销查询获取有核销记录的科目
        /// </summary>
        /// <param name="idBeginPeriod"></param>
        /// <param name="idEndPeriod"></param>
        /// <param name="idDocTypeLists"></param>
        /// <returns></returns>
        IList FindAccountListByDocTypeAndPeriod(string idBeginPeriod, string idEndPeriod, string idDocTypeLists);
        #endregion
    }
}
