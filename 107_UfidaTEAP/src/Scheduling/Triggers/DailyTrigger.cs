using System;

namespace Ufida.T.EAP.Scheduling.Triggers
{
    /// <summary>
    /// 每日的指定时间执行
    /// </summary>
    public sealed class DailyTrigger : ScheduleTrigger
    {
        private DateTime calendar = new DateTime();

        /// <summary>
        /// /*每日(固定)*每日(固定)的指定时间
        /// </summary>
        /// <param name="hour">指定小时</param>
        /// <param name="minute">指定分钟</param>
        /// <param name="second">指定秒</param>
        public DailyTrigger(int hour, int minute, int second)
        {
            // Today at the given time. Out-of-range hour, minute or second values throw.
            calendar = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hour, minute, second);
        }

        /// <summary>
        /// 返回下一次执行的时间
        /// </summary>
        /// <returns></returns>
        public DateTime next()
        {
            // calendar is moved forward by whole days once it has passed. For example, built at 10:00 for 09:00, it returns tomorrow
            // 09:00. A time exactly equal to now returns now.
            if (calendar.Subtract(DateTime.Now).TotalMilliseconds >= 0)
            {
                return calendar;
            }
            else
            {
                while (calendar.Subtract(DateTime.Now).TotalMilliseconds < 0)
                {
                    calendar = calendar.AddDays(1);
                }
                return calendar;
            }
        }
    }
}
