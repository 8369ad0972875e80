using System;

namespace Ufida.T.IR.DTO
{
    /// <summary>
    /// An expense apportionment plan that is run at a given time.
    /// </summary>
    [Serializable]
    public class CPMExpenseApportionePlanDTO
    {
    }
}
