using System;

namespace Ufida.T.EAP.Scheduling.Triggers
{
    /// <summary>
    /// 每月的指定日
    /// </summary>
    public sealed class MonthlyTrigger : ScheduleTrigger
    {
        private DateTime calendar = new DateTime();

        /// <summary>
        /// Monthly Trigger
        /// </summary>
        /// <param name="day"></param>
        /// <param name="hour"></param>
        /// <param name="minute"></param>
        /// <param name="second"></param>
        public MonthlyTrigger(int day, int hour, int minute, int second)
        {
            // Throws if day does not exist in the current month, such as 31 in a 30-day month.
            calendar = new DateTime(DateTime.Now.Year, DateTime.Now.Month, day, hour, minute, second);
        }

        /// <summary>
        /// 下一个时刻
        /// </summary>
        /// <returns></returns>
        public DateTime next()
        {
            // Only the day of month is compared, not the time. For example, with day 15, a call on
            // the 15th returns this month's date even after its time, and a call on any other day
            // returns next month's 15th.
            if (calendar.Day == DateTime.Now.Day)
            {
                return calendar;
            }
            else
            {
                return calendar.AddMonths(1);
            }
        }
    }
}
