using System;

namespace Ufida.T.BEI.DTO
{
    /// <summary>
    /// The reconciliation scheme that bank account statements are reconciled by.
    /// </summary>
    [Serializable]
    public class BEIReconciliationSchemeDTO
    {
    }
}
