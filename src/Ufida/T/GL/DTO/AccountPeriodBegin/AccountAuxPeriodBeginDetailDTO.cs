using System;

namespace Ufida.T.GL.DTO.AccountPeriodBegin
{
    /// <summary>
    /// One detail line of an auxiliary period-begin balance.
    /// </summary>
    [Serializable]
    public class AccountAuxPeriodBeginDetailDTO
    {
    }
}
