using System;

namespace Ufida.T.EAP.Scheduling.Triggers
{
    /// <summary>
    /// 每分钟的指定秒数执行
    /// </summary>
    public sealed class MinutelyTrigger : ScheduleTrigger
    {
        /// <summary>
        /// 在标记的时间点上.
        /// </summary>
        private DateTime calendar = new DateTime();

        /// <summary>
        /// Minutely Trigger
        /// </summary>
        public MinutelyTrigger()
        {
            // Start of the current minute.
            calendar = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, 0);
        }

        /// <summary>
        /// Minutely Trigger
        /// </summary>
        /// <param name="second"></param>
        public MinutelyTrigger(int second)
        {
            calendar = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, second);
        }

        /// <summary>
        /// 计算下一个时间点
        /// </summary>
        /// <returns></returns>
        public DateTime next()
        {
            DateTime result = new DateTime();
            // calendar is moved forward in whole minutes to the last point not after now, and at most one minute is added. For example,
            // built at 10:00:20 with second 30, a call at 10:02:00 returns 10:02:30.
            DateTime now = DateTime.Now;
            if (calendar.AddMinutes(1) < now)
            {
                calendar = calendar.AddMinutes(Math.Floor(now.Subtract(calendar).TotalMinutes));
            }
            if (calendar.Subtract(DateTime.Now).TotalMilliseconds >= 0)
            {
                result = calendar;
            }
            else
            {
                result = calendar.AddMinutes(1);
            }
            return result;
        }
    }
}
