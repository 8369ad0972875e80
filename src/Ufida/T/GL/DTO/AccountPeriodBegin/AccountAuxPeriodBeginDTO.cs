using System;

namespace Ufida.T.GL.DTO.AccountPeriodBegin
{
    /// <summary>
    /// The period-begin balance of one auxiliary-accounting combination of a subject.
    /// </summary>
    [Serializable]
    public class AccountAuxPeriodBeginDTO
    {
    }
}
