using System;

namespace Ufida.T.BAP.Base
{
    /// <summary>
    /// The result base that IFactoryCalendarService.GetDatesByYearMonth returns.
    /// </summary>
    [Serializable]
    public class ResultBase
    {
    }
}
