using System;

namespace Ufida.T.EAP.Scheduling.Triggers
{
    /// <summary>
    /// 精确指定时间一次
    /// </summary>
    public sealed class AdvanceTimesTrigger : ScheduleTrigger
    {
        /// <summary>
        /// calendar is set once by getFirstCalendar, and next() does not read it. next() walks its
        /// own index counters, its first call landing on the all-zero position.
        /// </summary>
        private DateTime calendar = new DateTime();
        /// <summary>
        /// years
        /// </summary>
        private int[] years;

        /// <summary>
        /// months
        /// </summary>
        private int[] months;

        /// <summary>
        /// days
        /// </summary>
        private int[] days;

        /// <summary>
        /// hours
        /// </summary>
        private int[] hours;

        /// <summary>
        /// minutes
        /// </summary>
        private int[] minutes;

        /// <summary>
        /// seconds
        /// </summary>
        private int[] seconds;

        /// <summary>
        /// 年的下标
        /// </summary>
        private int index_year = 0;

        /// <summary>
        /// 月的下标
        /// </summary>
        private int index_month = 0;

        /// <summary>
        /// 日的下标
        /// </summary>
        private int index_day = 0;

        /// <summary>
        /// 时的下标
        /// </summary>
        private int index_hour = 0;

        /// <summary>
        /// 分钟的下标
        /// </summary>
        private int index_minute = 0;

        /// <summary>
        /// 秒钟的下标
        /// </summary>
        private int index_second = -1;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="newYears">新的年数组</param>
        /// <param name="newMonths">新的月数组</param>
        /// <param name="newDays">新的日数组</param>
        /// <param name="newHours">新的小时数组</param>
        /// <param name="newMinutes">新的分钟数组</param>
        /// <param name="newSeconds">新的秒数组</param>
        public AdvanceTimesTrigger(int[] newYears, int[] newMonths, int[] newDays, int[] newHours, int[] newMinutes, int[] newSeconds)
        {
            this.years = newYears;
            this.months = newMonths;
            this.days = newDays;
            this.hours = newHours;
            this.minutes = newMinutes;
            this.seconds = newSeconds;

            calendar = this.getFirstCalendar();
        }

        /// <summary>
        /// 得到第一个执行点
        /// </summary>
        /// <returns>第一个执行点</returns>
        private DateTime getFirstCalendar()
        {
            // The search goes in nested order, year outermost and second innermost. The first
            // combination at or after now wins; an exact match with now counts. Arrays should be
            // ascending for the first match to be the earliest.
            DateTime result = new DateTime();
            foreach (int temp_year in this.years)
            {
                foreach (int temp_month in months)
                {
                    foreach (int temp_day in days)
                    {
                        foreach (int temp_hour in hours)
                        {
                            foreach (int temp_minute in minutes)
                            {
                                foreach (int temp_second in seconds)
                                {
                                    // A day past the end of its month, such as month 2 with
                                    // day 30, is skipped.
                                    if (temp_day > DateTime.DaysInMonth(temp_year, temp_month))
                                    {
                                        continue;
                                    }
                                    result = new DateTime(temp_year, temp_month,
                                        temp_day, temp_hour, temp_minute, temp_second);
                                    if (result.Subtract(DateTime.Now).TotalMilliseconds >= 0)
                                    {
                                        return result;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // If no combination is due, this holds the last one built, which is in the past. If
            // any array is empty, it holds default(DateTime).
            return result;
        }

        /// <summary>
        /// 返回下一次执行的时间
        /// </summary>
        /// <returns></returns>
        public DateTime next()
        {
            try
            {
                DateTime result = new DateTime();

                // Works like an odometer. Seconds advance first. When an array is exhausted, the
                // next index up advances and every lower index resets to 0. For example, hours {8,
                // 20} with single values elsewhere: the first call gives the 08:00 combination, the
                // second the 20:00 one, and the third returns default(DateTime).
            advance:
                if ((this.index_second + 1) <= (this.seconds.Length - 1))
                {
                    this.index_second++;
                }
                else if ((this.index_minute + 1) <= (this.minutes.Length - 1))
                {
                    this.index_minute++;
                    this.index_second = 0;
                }
                else if ((this.index_hour + 1) <= (this.hours.Length - 1))
                {
                    this.index_hour++;
                    this.index_minute = 0;
                    this.index_second = 0;
                }
                else if ((this.index_day + 1) <= (this.days.Length - 1))
                {
                    this.index_day++;
                    this.index_hour = 0;
                    this.index_minute = 0;
                    this.index_second = 0;
                }
                else if ((this.index_month + 1) <= (this.months.Length - 1))
                {
                    this.index_month++;
                    this.index_day = 0;
                    this.index_hour = 0;
                    this.index_minute = 0;
                    this.index_second = 0;
                }
                else if ((this.index_year + 1) <= (this.years.Length - 1))
                {
                    this.index_year++;
                    this.index_month = 0;
                    this.index_day = 0;
                    this.index_hour = 0;
                    this.index_minute = 0;
                    this.index_second = 0;
                }
                else
                {
                    // Once every combination has been used, this returns default(DateTime), which
                    // is always in the past. CompositeTrigger.insert drops it.
                    return new DateTime();
                }

                // Indexes are already advanced. A day past the end of its month, or a time
                // already past, moves on to the next combination.
                if (days[index_day] > DateTime.DaysInMonth(years[index_year], months[index_month]))
                {
                    goto advance;
                }
                result = new DateTime(years[index_year], months[index_month], days[index_day], hours[index_hour], minutes[index_minute], seconds[index_second]);
                if (result < DateTime.Now)
                {
                    goto advance;
                }

                return result;
            }
            catch
            {
                return DateTime.Now.AddDays(1);
            }
        }
    }
}
