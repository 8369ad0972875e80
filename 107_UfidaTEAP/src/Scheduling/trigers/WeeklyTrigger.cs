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
            // GetHashCode on DayOfWeek returns its numeric value: Sunday 0 through Saturday 6.
            int day = DateTime.Now.DayOfWeek.GetHashCode();
            int needday = 0;
            // For example, today Wednesday (3) and dw Friday (5) give +2 days. Today Sunday (0)
            // gives +dw days.
            if (day != 0)
            {
                needday = dw.GetHashCode() - day;
            }
            else
            {
                needday = dw.GetHashCode();
            }
            DateTime time = DateTime.Now.AddDays(needday);
            // The offset in days from today is returned, so the month and year of the shifted
            // date are kept by the caller.
            return needday;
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
            // The date is today moved by the offset to the target weekday, before the time of
            // day is applied.
            calendar = DateTime.Now.Date.AddDays(day);
            calendar = new DateTime(calendar.Year, calendar.Month, calendar.Day, hour, minute, second);
        }

        /// <summary>
        /// 返回下一次执行的时间
        /// </summary>
        /// <returns></returns>
        public DateTime next()
        {
            // This uses a strict > comparison. When calendar is not in the future, it is moved
            // forward by whole weeks until it is.
            if (calendar.Subtract(DateTime.Now).TotalMilliseconds > 0)
            {
                return calendar;
            }
            else
            {
                while (calendar.Subtract(DateTime.Now).TotalMilliseconds <= 0)
                {
                    calendar = calendar.AddDays(7);
                }
                return calendar;
            }
        }
    }
}
