using System;

namespace Ufida.T.EAP.Scheduling.Triggers
{
    /// <summary>
    /// 按"每几秒"间隔的触发器
    /// </summary>
    public sealed class IntervalCountTrigger : ScheduleTrigger
    {
        private double interval;

        /// <summary>
        /// Interval Count Trigger
        /// </summary>
        /// <param name="interval"></param>
        public IntervalCountTrigger(double interval)
        {
            this.interval = interval;
        }

        /// <summary>
        /// 返回下一次执行的时间
        /// </summary>
        /// <returns></returns>
        public DateTime next()
        {
            // Measured from the moment of the call, in seconds. Fractions are allowed; for
            // example, 90 gives one and a half minutes. Each later call counts again from its own
            // now.
            return DateTime.Now.AddSeconds(this.interval);
        }
    }
}
