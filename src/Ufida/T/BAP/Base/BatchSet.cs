using System;

namespace Ufida.T.BAP.Base
{
    /// <summary>
    /// The batch set that IFactoryCalendarService.BatchSetCalendar takes.
    /// </summary>
    [Serializable]
    public class BatchSet
    {
    }
}
