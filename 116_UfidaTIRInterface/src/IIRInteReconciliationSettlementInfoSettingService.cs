/*
 * Reads settlement-info settings by voucher code or by a scheme and user pair, and saves them
 * against a scheme code, returning the saved DTO.
 */
using Ufida.T.IR.DTO;

namespace Ufida.T.IR.Interface
{
    public interface IIRInteReconciliationSettlementInfoSettingService
    {
        IRInteReconciliationSettlementInfoSettingDTO  FindByCode(string voucherCode);
        IRInteReconciliationSettlementInfoSettingDTO FindSettleInfo(string schemeID, string userID);
        IRInteReconciliationSettlementInfoSettingDTO Save(IRInteReconciliationSettlementInfoSettingDTO dto, string schemeCode);
    }
}
