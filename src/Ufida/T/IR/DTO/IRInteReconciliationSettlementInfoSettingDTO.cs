using System;

namespace Ufida.T.IR.DTO
{
    /// <summary>
    /// The settlement info settings of a reconciliation scheme for one user.
    /// </summary>
    [Serializable]
    public class IRInteReconciliationSettlementInfoSettingDTO
    {
    }
}
