/*
 * Computes yearly run times on each listed month, at a fixed day and time. calendar holds the
 * current candidate and index holds its position in months. next() walks forward until calendar is
 * strictly in the future, wrapping to months[0] of the next year after the last entry.
 */
using System;

namespace Ufida.T.EAP.Scheduling.trigers
{
    /// <summary>
    /// 每年的指定月(YearMonthsTrigger)
    /// </summary>
    public sealed class YearMonthsTrigger : ScheduleTrigger
    {
        private DateTime calendar = new DateTime();
        private int[] months;
        private int index = 0;

        /// <summary>
        /// 年*指定的月*每日(固定)的指定时间
        /// </summary>
        /// <param name="months">指定每年的月(1~12)</param>
        /// <param name="day">指定天(1~31)</param>
        /// <param name="hour">指定小时</param>
        /// <param name="minute">指定分钟</param>
        /// <param name="second">指定秒</param>
        public YearMonthsTrigger(int[] months, int day, int hour, int minute, int second)
        {
            this.months = months;
            // Starts at months[0] of this year, possibly already past. A day beyond that month's
            // length throws ArgumentOutOfRangeException here.
            calendar = new DateTime(DateTime.Now.Year, months[index], day, hour, minute, second);
        }

        /// <summary>
        /// 返回下一次执行的时间
        /// </summary>
        /// <returns></returns>
        public DateTime next()
        {
            DateTime result = new DateTime();
            // Strict >: a candidate exactly equal to now is advanced rather than returned.
            if (calendar.Subtract(DateTime.Now).TotalMilliseconds > 0)
            {
                result = calendar;
            }
            else while (calendar.Subtract(DateTime.Now).TotalMilliseconds <= 0)
            {
                if (this.index >= this.months.Length - 1)
                {
                    this.calendar = new DateTime(calendar.Year + 1, this.months[0], calendar.Day, calendar.Hour, calendar.Minute, calendar.Second);
                    this.index = 0;
                    result = calendar;
                }
                else
                {
                    // Moves by the gap between listed months; for example, {3, 9} adds 6 to go
                    // from March to September. AddMonths clamps the day, so day 31 becomes
                    // September 30, and that reduced day carries into later steps.
                    this.calendar = calendar.AddMonths(this.months[this.index + 1] - this.months[this.index]);
                    this.index++;
                    result = calendar;

                }
            }
            return result;
        }
    }
}
