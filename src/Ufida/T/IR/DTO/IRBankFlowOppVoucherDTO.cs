using System;

namespace Ufida.T.IR.DTO
{
    /// <summary>
    /// A counterpart voucher of a bank flow, ticked against TC vouchers or documents in reconciliation.
    /// </summary>
    [Serializable]
    public class IRBankFlowOppVoucherDTO
    {
    }
}
