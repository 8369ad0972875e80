using System;

namespace Ufida.T.SM.PeriodSetting.DTO
{
    /// <summary>
    /// An accounting period of the account set.
    /// </summary>
    [Serializable]
    public class PeriodDTO
    {
        /// <summary>
        /// The first day of the period.
        /// </summary>
        public DateTime BeginDate { get; set; }
    }
}
