using System;

namespace Ufida.T.BEI.DTO
{
    /// <summary>
    /// A line of a bank account statement, reconciled against vouchers.
    /// </summary>
    [Serializable]
    public class BEIBankAccountStatementDTO
    {
    }
}
