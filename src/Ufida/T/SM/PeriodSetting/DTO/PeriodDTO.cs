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
        /// 期间ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// The first day of the period.
        /// </summary>
        public DateTime BeginDate { get; set; }

        /// <summary>
        /// The last day of the period.
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// 期间编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 会计年度
        /// </summary>
        public int CurrentYear { get; set; }

        /// <summary>
        /// 期间号 (1-12 in a year of twelve periods)
        /// </summary>
        public int CurrentPeriod { get; set; }
    }
}
