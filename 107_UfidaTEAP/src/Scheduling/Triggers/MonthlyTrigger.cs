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
            // Stored in a 31-day month so that any day from 1 to 31 can be kept; only day and time are used.
            calendar = new DateTime(2000, 1, day, hour, minute, second);
        }

        /// <summary>
        /// 下一个时刻
        /// </summary>
        /// <returns></returns>
        public DateTime next()
        {
            // Returns this month's occurrence if it is still ahead, otherwise next month's. A day
            // beyond the end of a month falls on that month's last day.
            DateTime now = DateTime.Now;
            DateTime current = occurrenceIn(now.Year, now.Month);
            if (current > now)
            {
                return current;
            }
            else
            {
                DateTime following = new DateTime(now.Year, now.Month, 1).AddMonths(1);
                return occurrenceIn(following.Year, following.Month);
            }
        }

        private DateTime occurrenceIn(int year, int month)
        {
            int day = Math.Min(calendar.Day, DateTime.DaysInMonth(year, month));
            return new DateTime(year, month, day, calendar.Hour, calendar.Minute, calendar.Second);
        }
    }
}
