using System;

namespace Ufida.T.EAP.Scheduling.Triggers
{
    /// <summary>
    /// 每小时的指定时间执行
    /// </summary>
    public sealed class HourlyTrigger : ScheduleTrigger
    {
        /// <summary>
        /// cal
        /// </summary>
        private DateTime calendar = new DateTime();

        /// <summary>
        /// 构造函数
        /// </summary>
        public HourlyTrigger()
        {
            // Top of the current hour.
            calendar = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="minute">指定分钟</param>
        /// <param name="second">秒数</param>
        public HourlyTrigger(int minute, int second)
        {
            calendar = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, minute, second);
        }

        /// <summary>
        /// 下一次执行点
        /// </summary>
        /// <returns></returns>
        public DateTime next()
        {
            DateTime result = new DateTime();
            // calendar is advanced by whole hours until at most one hour behind now, then at most one
            // more hour is added. For example, built at 10:05 with minute 30, a call at 11:45 returns 12:30.
            while (calendar.AddHours(1) < DateTime.Now)
            {
                calendar = calendar.AddHours(1);
            }
            if (calendar.Subtract(DateTime.Now).TotalMilliseconds >= 0)
            {
                result = calendar;
            }
            else
            {
                result = calendar.AddHours(1);
            }
            return result;
        }
    }
}
