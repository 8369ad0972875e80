using System;

namespace Ufida.T.EAP.Scheduling.trigers
{
    public sealed class YearlyTrigger : ScheduleTrigger
    {
        private DateTime calendar = new DateTime();

        /// <summary>
        /// /*年*月(固定)*日(固定)*每日(固定)的指定时间
        /// </summary>
        /// <param name="month">指定月(1~12)</param>
        /// <param name="day">指定天(1~31)</param>
        /// <param name="hour">指定小时</param>
        /// <param name="minute">指定分钟</param>
        /// <param name="second">指定秒</param>
        public YearlyTrigger(int month, int day, int hour, int minute, int second)
        {
            // Throws when the month/day pair does not exist in the current year, such as 2/29 in a
            // non-leap year.
            calendar = new DateTime(DateTime.Now.Year, month, day, hour, minute, second);
        }

        /// <summary>
        /// 返回下一次执行的时间
        /// </summary>
        /// <returns></returns>
        public DateTime next()
        {
            // This uses a strict > comparison. Once calendar has passed, it is moved forward a year
            // at a time until it lies in the future.
            if (calendar.Subtract(DateTime.Now).TotalMilliseconds > 0)
            {
                return calendar;
            }
            else
            {
                while (calendar.Subtract(DateTime.Now).TotalMilliseconds <= 0)
                {
                    calendar = calendar.AddYears(1);
                }
                return calendar;
            }
        }
    }
}
