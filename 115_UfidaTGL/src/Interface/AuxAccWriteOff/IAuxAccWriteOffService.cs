/*
 * Declares the write-off contract over WriteOffJournalDTO, adding two write-off operations and a
 * query group to the inherited voucher and print-count services. The list, page, count and sum
 * query members all take the same WriteOffJournalQryParaDTO and isDebit pair. A grid can therefore
 * pass one pair to every call.
 */
using System.Collections;
using System.Collections.Generic;
using Ufida.T.BAP.Base;
using Ufida.T.GL.DTO.AuxAccWriteOff;
using Ufida.T.GL.DTO.Journal;

namespace Ufida.T.GL.Interface.AuxAccWriteOff
{
    public interface IAuxAccWriteOffService : IVoucherService<WriteOffJournalDTO>, IPrintCount<WriteOffJournalDTO>
    {
        #region 核销

        /// <summary>
        /// Manual write-off takes its whole input in one AuxAccWriteOffParaDTO and returns nothing,
        /// so its result is not handed back to the caller.
        /// </summary>
        void ManualWriteOff(AuxAccWriteOffParaDTO para);

        /// <summary>
        /// Automatic write-off takes the rule parameters and the same query type the manual list
        /// calls use, and returns a WriteOffRecordDTO.
        /// </summary>
        WriteOffRecordDTO AutoWriteOff(WriteOffByParaDTO autoPara, WriteOffJournalQryParaDTO qryPara);
        #endregion

        #region 查询
        /// <summary>
        /// 查询手工核销可核销分录
        /// </summary>
        /// <returns></returns>
        IList GetManualWriteOffList(WriteOffJournalQryParaDTO qryPara, bool isDebit);

        /// <summary>
        /// 获取分页数据
        /// </summary>
        /// <param name="qryPara"></param>
        /// <param name="beginIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        IList GetManualWriteOffPage(WriteOffJournalQryParaDTO qryPara, bool isDebit, int beginIndex, int pageSize);

        /// <summary>
        /// 获取行数
        /// </summary>
        /// <param name="qryPara"></param>
        /// <returns></returns>
        int GetManualWriteOffCount(WriteOffJournalQryParaDTO qryPara, bool isDebit);

        /// <summary>
        /// 求和WriteOffableOrigAmount字段
        /// </summary>
        /// <param name="qryPara"></param>
        /// <param name="isDebit"></param>
        /// <returns></returns>
        string SumManualWriteOffWriteOffableOrigAmount(WriteOffJournalQryParaDTO qryPara, bool isDebit);
        #endregion

    }
}
