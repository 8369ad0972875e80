using System;

namespace Ufida.T.GL.DTO.PeriodEnd
{
    /// <summary>
    /// The account-check information shown before closing a period.
    /// </summary>
    [Serializable]
    public class PeriodCloseCheckAccountInfo
    {
    }
}
