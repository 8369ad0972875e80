/*
 * Declares the cash-flow opening balance service: the generic entity, find and print-count
 * services for CashFlowPeriodBeginDTO, plus a filtered list, a batch save, a table load and an
 * update check.
 */
using System.Collections;
using System.Collections.Generic;
using Ufida.T.GL.DTO.CashFlowPeriodBegin;

using Ufida.T.EAP.Data;
using Ufida.T.BAP.Base;

namespace Ufida.T.GL.Interface
{
    /// <summary>
    /// Summary description for ICashFlowPeriodBeginService
    /// </summary>
    public interface ICashFlowPeriodBeginService :
        IPrintCount<CashFlowPeriodBeginDTO>,
        IEntityFindService<CashFlowPeriodBeginDTO>,
        IEntityService<CashFlowPeriodBeginDTO>
    {
        /// <summary>
        /// whereOql is an OQL filter; the result is a non-generic IList.
        /// </summary>
        IList FindList(string whereOql);

        /// <summary>
        /// 保存
        /// </summary>
        void SaveCashFlowPeriodBegin(IList<CashFlowPeriodBeginDTO> cashFlowPeriodBegin);

        /// <summary>
        /// 载入现金流量科目期初DTO
        /// </summary>
        /// <returns>返回表</returns>
        UFTable LoadCashFlowPeriodBegin();

        /// <summary>
        /// 校验Booleans值
        /// </summary>
        /// <returns></returns>
        bool ValidateUpdate();

    }
}
