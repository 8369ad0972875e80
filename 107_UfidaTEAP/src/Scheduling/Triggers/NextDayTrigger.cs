using System;

namespace Ufida.T.EAP.Scheduling.Triggers
{
    /// <summary>
    /// 按次日时间执行
    /// </summary>
    public sealed class NextDayTrigger : ScheduleTrigger
    {
        /// <summary>
        /// 时间
        /// </summary>
        private DateTime calendar = new DateTime();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="hour">时</param>
        /// <param name="minute">分</param>
        /// <param name="second">秒</param>
        public NextDayTrigger(int hour, int minute, int second)
        {
            // Tomorrow at the given time, fixed at construction. next() returns this same value on
            // every call.
            calendar = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hour, minute, second).AddDays(1);
        }

        /// <summary>
        /// 次日时间
        /// </summary>
        /// <returns></returns>
        public DateTime next()
        {
            return calendar;
        }
    }
}
