/*
 * General-ledger operations offered to other subsystems: document-order sync after a document-type
 * sequence change, a voucher-date check, formula parsing, new integer IDs and quote lookups.
 */
using System;
using System.Collections.Generic;
using Ufida.T.AA.FI.DTO;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.QueryExt.DTO;
using Ufida.T.GL.DTO.GLDoc;

namespace Ufida.T.GL.Interface.Pub
{
    /// <summary>
    /// 总账向外部其它系统提供的服务接口
    /// </summary>
    public interface IGLExternalService
    {
        /// <summary>
        /// 单据类别顺序变更后同步单据顺序
        /// </summary>
        /// <param name="dto"></param>
        void SyncDocOrderOnDocTypeSeqChanged(DocTypeDTO dto);
        bool IsTerminalProcess(DateTime voucherDate);

        List<Dictionary<string, string[]>> GetFormuals(string formula);

        object NewIntID(EAP.Domains.DTO dtox);

        void DebugDoc();

        /// <summary>
        /// Error text comes back through the ErrorInfo out parameter alongside the returned string,
        /// as in GetDocTypeQuote.
        /// </summary>
        string GetCashFlowItemQuote(CashFlowItemDTO cashFlowItemDTO, out string ErrorInfo);

        string GetDocTypeQuote(DocTypeDTO docTypeDTO, out string ErrorInfo);
    }
}
