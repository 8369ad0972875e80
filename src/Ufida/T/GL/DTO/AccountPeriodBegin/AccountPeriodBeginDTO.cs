using System;

namespace Ufida.T.GL.DTO.AccountPeriodBegin
{
    /// <summary>
    /// The period-begin balance of one accounting subject (科目期初).
    /// </summary>
    [Serializable]
    public class AccountPeriodBeginDTO
    {
    }
}
