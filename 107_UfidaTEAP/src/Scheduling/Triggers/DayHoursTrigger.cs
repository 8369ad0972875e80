/*
 * Computes run times on each listed hour of every day, at a fixed minute and second. calendar
 * holds the current candidate and index holds its position in hours. next() advances both until
 * calendar is no longer in the past, stepping within the same date and wrapping to hours[0] of the
 * next day after the last entry.
 */
using System;

namespace Ufida.T.EAP.Scheduling.Triggers
{
    /// <summary>
    /// /每日(固定)的指定时(DayHoursTrigger.cs)
    /// </summary>
    public sealed class DayHoursTrigger : ScheduleTrigger
    {
        private DateTime calendar = new DateTime();
        private int[] hours;
        private int index = 0;
        /// <summary>
        /// /*每日(固定)*每日(固定)的指定时*每日(固定)的分*每秒(固定)的指定时间
        /// </summary>
        /// <param name="hours">指定小时,24小时制</param>
        /// <param name="minute">指定分钟</param>
        /// <param name="second">指定秒</param>
        public DayHoursTrigger(int[] hours, int minute, int second)
        {
            this.hours = hours;
            // Starts at hours[0] today even if that time has passed, and next() does the catching
            // up. An empty array throws here.
            this.calendar = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hours[this.index], minute, second);
        }

        /// <summary>
        /// 返回下一次执行的时间
        /// </summary>
        /// <returns></returns>
        public DateTime next()
        {
            DateTime result = new DateTime();
            // Uses >=, so a candidate equal to now is returned, and repeated calls before it
            // passes return the same value.
            if (calendar.Subtract(DateTime.Now).TotalMilliseconds >= 0)
            {
                result = calendar;

            }
            else
            {
                while (this.calendar.Subtract(DateTime.Now).TotalMilliseconds < 0)
                {
                if (this.index >= this.hours.Length - 1)
                {
                    // After the last listed hour, the date moves forward one day and the hour
                    // resets to hours[0], keeping the minute and second.
                    this.calendar = this.calendar.AddDays(1);
                    this.calendar = new DateTime(this.calendar.Year, this.calendar.Month, this.calendar.Day,
                        this.hours[0], this.calendar.Minute, calendar.Second);
                    index = 0;
                    result = calendar;
                }
                else
                {
                    // Advances one listed hour per step until the time is not past. For example, built
                    // at 21:00 with {8, 20}, the first call returns 08:00 tomorrow.
                    this.calendar = new DateTime(this.calendar.Year, this.calendar.Month, this.calendar.Day,
                        this.hours[this.index + 1], this.calendar.Minute, calendar.Second);
                    index++;
                    result = calendar;
                }
                }
            }
            return result;
        }
    }
}
