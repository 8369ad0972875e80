using System;

namespace Ufida.T.AA.DTO
{
    /// <summary>
    /// The factory calendar DTO that IFactoryCalendarService.UpdateDate takes.
    /// </summary>
    [Serializable]
    public class FactoryCalendarDTO
    {
    }
}
