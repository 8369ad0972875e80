using System;

namespace Ufida.T.EAP.GZQ.DTO
{
    /// <summary>
    /// The usage statistics of one account set, as uploaded (IStatistic.Upload).
    /// </summary>
    [Serializable]
    public class StatisticDTO
    {
    }
}
