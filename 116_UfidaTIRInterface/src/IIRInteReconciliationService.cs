/*
 * Contract for reconciling opposite-side vouchers against TC vouchers, built on the entity,
 * print-count and find services for IRBankFlowOppVoucherDTO. Callers fetch both sides together,
 * either as tables or as DTO lists. They can then tick matches automatically, tick them by hand
 * from ID strings, or untick them under a scheme code. Further members generate vouchers in batch
 * and read settings derived from a scheme code.
 */
using System.Collections.Generic;
using Ufida.T.BAP.Base;
using Ufida.T.IR.DTO;
using AADTO = Ufida.T.AA.DTO;
using BEIDTO = Ufida.T.BEI.DTO;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Domains;

namespace Ufida.T.IR.Interface
{
    public interface IIRInteReconciliationService : IEntityService<IRBankFlowOppVoucherDTO>,
        IPrintCount<IRBankFlowOppVoucherDTO>,
        IEntityFindService<IRBankFlowOppVoucherDTO>
    {
        /// <summary>
        /// A single call fills both sides through out parameters: the opposite-voucher table and
        /// the TC table.
        /// </summary>
        void FindCheckAccountTable(out UFTable oppVoucher, out UFTable tcVoucher);
        /// <summary>
        /// Returns the same pairing as FindCheckAccountTable, but as DTO lists. The type is fully
        /// qualified because a bare DTO here would resolve to the enclosing Ufida.T.IR.DTO
        /// namespace.
        /// </summary>
        void FindRecoVoucherDtos(out List<Ufida.T.EAP.Domains.DTO> oppVoucherDtos, out List<Ufida.T.EAP.Domains.DTO> tcVoucherDtos);
        /// <summary>
        /// Takes no arguments, so which bank account counts as current is decided inside the
        /// implementation.
        /// </summary>
        AADTO.BankAccountDTO FetchCurrentBankAccount();
        void AutoTick();
        /// <summary>
        /// Each side's voucher IDs arrive as one string rather than a collection.
        /// </summary>
        void HandTick(string oppVoucherIDs, string tcVoucherIDs);
        /// <summary>
        /// Unlike HandTick, undoing a match also takes the scheme code alongside both ID strings.
        /// </summary>
        void UnTick(string schemeCode, string oppVoucherIDs, string tcVoucherIDs);
        /// <summary>
        /// Takes an int-to-int map of settlement styles for the given scheme and returns a
        /// dictionary keyed by string with int values.
        /// </summary>
        Dictionary<string, int> BatchGenVoucher(string schemeCode, Dictionary<int, int> dicSettleStyle);
        /// <summary>
        /// Receives bank statement DTOs and one reconciliation scheme DTO, and returns the same
        /// dictionary shape as BatchGenVoucher.
        /// </summary>
        Dictionary<string, int> testReconciliationDocument(List<BEIDTO.BEIBankAccountStatementDTO> dtoList, BEIDTO.BEIReconciliationSchemeDTO reconciliationSchemeDTO);

        /// <summary>
        /// 根据“对账类型”更新“对方单”或者“TC单”的“已对账标识”
        /// </summary>
        /// <param name="idOppVoucherType">
        /// 对账类型：
        /// （0：默认；
        /// 1：银行总账；
        /// 2：其他子系统单据；
        /// 3：银行对账单；）
        /// </param>
        /// <param name="oppVoucherIDs">对方单IDs</param>
        void UpdateOppTcVoucherCheckAccountFlag(string idOppVoucherType, string oppVoucherIDs, string tcVoucherIDs);
        /// <summary>
        /// 存储提交来的已对账单据信息（ir_iroppvouchercontrast表）
        /// </summary>
        /// <param name="idOppVoucherType">对账类型</param>
        /// <param name="idTCVoucherType">TC对账类型</param>
        /// <param name="oppVouchID">银行对账单记录ID</param>
        /// <param name="tcVoucherID">凭证或单据ID</param>
        void InsertOppTcVoucherContrast(string idOppVoucherType, string idTCVoucherType, string oppVouchID, string tcVoucherID);
        /// <summary>
        /// 通过“对账方案代码”获取“对账视图方案代码（IR_Banksid）”
        /// </summary>
        /// <param name="schemeCode">对账方案代码</param>
        string GetViewSetCodeFromSchemeCode(string schemeCode);
        /// <summary>
        /// 通过所属网格名称获取对账对方标题
        /// </summary>
        /// <param name="oppGridName">对账对方网格名称</param>
        /// <param name="tcGridName">TC对账对方网格名称</param>
        /// <param name="oppOrTc">对账对方OR线上平台对账对方</param>
        string GetGridTitleByGridName(string oppGridName, string tcGridName, string oppOrTc);
        /// <summary>
        /// 通过所属网格名称获取余额取值字段名称
        /// </summary>
        /// <param name="oppGridName">对账对方网格名称</param>
        /// <param name="tcGridName">TC对账对方网格名称</param>
        /// <param name="oppOrTc">对账对方OR线上平台对账对方</param>
        string GetVoucherAmountFieldByGridNames(string oppGridName, string tcGridName, string oppOrTc);
        /// <summary>
        /// 通过“对账方案代码”获取“往来单据标题”
        /// </summary>
        /// <param name="schemeCode">对账方案代码</param>
        /// <returns>TC对账类型（IR_iroppvouchertype.idTypeName）</returns>
        string GetToVoucherTitleFromSchemeCode(string schemeCode);
        /// <summary>
        /// 通过“对账方案代码”获取“生成规则”
        /// </summary>
        /// <param name="schemeCode">对账方案代码</param>
        string GetCreateRuleFromSchemeCode(string schemeCode);
        /// <summary>
        /// 通过“对账方案代码”获取“已生成往来单据的IDs以逗号分隔”
        /// </summary>
        /// <param name="schemeCode">对账方案代码</param>
        string GetCreatedOppVoucherIDs(string schemeCode);
    }
}
