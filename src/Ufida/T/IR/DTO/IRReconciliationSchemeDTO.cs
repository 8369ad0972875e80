using System;

namespace Ufida.T.IR.DTO
{
    /// <summary>
    /// A reconciliation scheme, found by its scheme code.
    /// </summary>
    [Serializable]
    public class IRReconciliationSchemeDTO
    {
    }
}
