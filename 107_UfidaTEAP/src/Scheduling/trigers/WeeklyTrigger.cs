/*
 * Fires weekly at one time of day on a given weekday, supplied as an int in DayOfWeek numbering (0
 * is Sunday, 6 is Saturday). next() returns the stored time while it is strictly in the future and
 * otherwise that time plus seven days, without storing the result.
 */
using System;

namespace Ufida.T.EAP.Scheduling.trigers
{
    /// <summary>
    /// 每周的指定日(WeeklyTrigger.cs)
    /// </summary>
    public sealed class WeeklyTrigger : ScheduleTrigger
    {
        private DateTime calendar = new DateTime();

        /// <summary>
        /// 得到当前是第几位
        /// </summary>
        /// <param name="dw"></param>
        /// <returns></returns>
        private int getDayOfWeek(DayOfWeek dw)
        {
            // The hash code of an enum value equals its underlying number, so this is today's
            // weekday from 0 (Sunday) to 6 (Saturday).
            int day = DateTime.Now.DayOfWeek.GetHashCode();
            int needday = 0;
            if (day != 0)
            {
                // The offset is negative when the target weekday comes earlier in the week than
                // today. For example, from Wednesday (3) to Friday (5) gives +2, and from
                // Wednesday to Monday (1) gives -2.
                needday = dw.GetHashCode() - day;
            }
            else
            {
                // On a Sunday the offset equals the target number, so Friday lies five days ahead.
                needday = dw.GetHashCode();
            }
            DateTime time = DateTime.Now.AddDays(needday);
            // Only the day of month is returned; the year and month are added later by the caller.
            return time.Day;
        }

        /// <summary>
        /// /*指定的星期 每周的指定时间
        /// </summary>
        /// <param name="dayofWeek">指定的星期</param>
        /// <param name="hour">指定的时间</param>
        /// <param name="minute">指定的分钟</param>
        /// <param name="second">指定的秒数</param>
        public WeeklyTrigger(int dayofWeek, int hour, int minute, int second)
        {
            DayOfWeek dw = new DayOfWeek();
            dw = (DayOfWeek)dayofWeek;
            int day = getDayOfWeek(dw);
            calendar = new DateTime(DateTime.Now.Year, DateTime.Now.Month, day, 0, 0, 0, 0);
            calendar = calendar.AddDays(dayofWeek);
            calendar = new DateTime(calendar.Year, calendar.Month, calendar.Day, hour, minute, second);
        }

        /// <summary>
        /// 返回下一次执行的时间
        /// </summary>
        /// <returns></returns>
        public DateTime next()
        {
            // The comparison is strict, so a stored time equal to now yields the next week's time.
            if (calendar.Subtract(DateTime.Now).TotalMilliseconds > 0)
            {
                return calendar;
            }
            else
            {
                return calendar.AddDays(7);
            }
        }
    }
}
