using System;

namespace Ufida.T.EAP.Scheduling.trigers
{
    /// <summary>
    /// 每月的指定日(MonthDaysTrigger.cs)
    /// </summary>
    public sealed class MonthDaysTrigger : ScheduleTrigger
    {
        private DateTime calendar = new DateTime();
        /// <summary>
        /// Days must be non-empty, ascending and valid in every month reached. An invalid day makes
        /// the DateTime constructor throw inside next().
        /// </summary>
        private int[] days;
        private int index = 0;

        /// <summary>
        /// /*指定的日*每月的指定时间
        /// </summary>
        /// <param name="days">指定的日</param>
        /// <param name="hour">指定的时间</param>
        /// <param name="minute">指定的分钟</param>
        /// <param name="second">指定的秒数</param>
        public MonthDaysTrigger(int[] days, int hour, int minute, int second)
        {
            this.days = days;
            // The first candidate is the first listed day not before today, at the given time. Past
            // the last listed day it is days[0] of the next month.
            DateTime now = DateTime.Now;
            this.index = Array.FindIndex(days, d => d >= now.Day);
            if (this.index < 0)
            {
                DateTime nextMonth = new DateTime(now.Year, now.Month, 1).AddMonths(1);
                calendar = new DateTime(nextMonth.Year, nextMonth.Month, days[0], hour, minute, second);
                this.index = 0;
            }
            else
            {
                calendar = new DateTime(now.Year, now.Month, days[this.index], hour, minute, second);
            }
        }

        /// <summary>
        /// 返回下一次执行的时间
        /// </summary>
        /// <returns></returns>
        public DateTime next()
        {
            DateTime result = new DateTime();
            if (calendar.Subtract(DateTime.Now).TotalMilliseconds >= 0)
            {
                result = calendar;
            }
            else
            {
                // Past the last listed day, move to days[0] of the next month. For example, with
                // {5, 20}, after the 20th the next value is the 5th of the following month. The
                // day is replaced after AddMonths, so month-end clamping does not matter here.
                if ((this.index + 1) > (this.days.Length - 1))
                {
                    calendar = calendar.AddMonths(1);
                    calendar = new DateTime(calendar.Year, calendar.Month, this.days[0], calendar.Hour, calendar.Minute, calendar.Second);
                    this.index = 0;
                    result = next();
                }
                else
                {
                    // Advances one listed day and repeats while that day is also already past.
                    calendar = new DateTime(calendar.Year, calendar.Month, this.days[this.index + 1], calendar.Hour, calendar.Minute, calendar.Second);
                    this.index++;
                    result = next();
                }
            }
            return result;
        }
    }
}
