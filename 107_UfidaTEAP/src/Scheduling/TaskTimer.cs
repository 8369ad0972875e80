using System;
using System.Timers;

using Ufida.T.EAP.Logging;

namespace Ufida.T.EAP.Scheduling
{
    /// <summary>
    /// Timer Tasks
    /// </summary>
    public sealed class TaskTimer
    {
        /// <summary>
        /// The Log
        /// </summary>
        private static ILog log = LogManager.GetLogger(typeof(TaskTimer));

        /// <summary>
        /// Schedules the task according to its trigger.
        /// </summary>
        /// <param name="task">The task.</param>
        /// <param name="time">The time.</param>
        public void schedule(SchedulingUnit task, DateTime time)
        {
            // BeginInvoke runs d_schedule on a thread-pool thread and returns at once. EndInvoke
            // is never called, so the caller never learns whether the timer was created.
            d_scheduleDelegate ds = new d_scheduleDelegate(d_schedule);
            ds.BeginInvoke(task, time, null, null);
        }

        /// <summary>
        /// 异步调用.
        /// </summary>
        /// <param name="task">The task.</param>
        /// <param name="time">The time.</param>
        private delegate void d_scheduleDelegate(SchedulingUnit task, DateTime time);//异步调用delegate。
        /// <summary>
        /// 不受阻塞队列影响的任务调度器
        /// 暂时用于系统需要优先级的功能，如系统监视
        /// </summary>
        /// <param name="task">The task.</param>
        /// <param name="time">The time.</param>
        private void d_schedule(SchedulingUnit task, DateTime time)
        {
            try
            {
                // This is the milliseconds from now to the target time; for example, a target 1.5
                // s ahead gives 1500. The Timer constructor throws for a value of 0 or less, or
                // above Int32.MaxValue (about 24.8 days). The catch then logs and drops the schedule,
                // so a time already reached is never run.
                Double interval = time.Subtract(DateTime.Now).TotalMilliseconds;

                task.Timer = new System.Timers.Timer(interval);
                // One-shot: the unit runs once per schedule call, and another run needs another
                // call.
                task.Timer.AutoReset = false;
                task.Timer.Elapsed += new ElapsedEventHandler(task.OnTimedEvent);
                // The timer is enabled only after Elapsed is wired, so it cannot fire with no
                // handler attached.
                task.Timer.Enabled = true;
            }
            catch (Exception exp)
            {
                if (log != null)
                    log.error("调度任务发生异常" + exp.ToString(), exp);
            }
        }

        /// <summary>
        /// Schedules the task according to its trigger.
        /// </summary>
        /// <param name="schedulerTask">The scheduler task.</param>
        /// <param name="time">The time.</param>
        public void schedule(SchedulerTaskProxy schedulerTask, DateTime time)
        {
            // Same asynchronous path as above, applied to the unit held by the proxy.
            t_scheduleDelegate ds = new t_scheduleDelegate(t_schedule);
            ds.BeginInvoke(schedulerTask, time, null, null);
        }

        /// <summary>
        /// 异步调用.
        /// </summary>
        /// <param name="schedulerTask">The scheduler task.</param>
        /// <param name="time">The time.</param>
        private delegate void t_scheduleDelegate(SchedulerTaskProxy schedulerTask, DateTime time);//异步调用delegate。

        /// <summary>
        /// 异步任务调度器
        /// </summary>
        /// <param name="schedulerTask">The scheduler task.</param>
        /// <param name="time">The time.</param>
        private void t_schedule(SchedulerTaskProxy schedulerTask, DateTime time)
        {
            try
            {
                Double interval = time.Subtract(DateTime.Now).TotalMilliseconds;

                schedulerTask.task.Timer = new System.Timers.Timer(interval);
                schedulerTask.task.Timer.AutoReset = false;
                schedulerTask.task.Timer.Elapsed += new ElapsedEventHandler(schedulerTask.task.OnTimedEvent);
                schedulerTask.task.Timer.Enabled = true;
            }
            catch (Exception exp)
            {
                if (log != null)
                    log.error("调度任务发生异常" + exp.ToString(), exp);
            }
        }

        /// <summary>
        /// Reschedules the specified timer task.
        /// </summary>
        /// <param name="schedulerTask">The schedulerTask.</param>
        /// <param name="time">The time.</param>
        public void reschedule(SchedulerTaskProxy schedulerTask, DateTime time)
        {
            // Unlike schedule, this runs synchronously on the caller's thread. Failures, including
            // a non-positive interval, are logged only when log is set.
            try
            {
                Double interval = time.Subtract(DateTime.Now).TotalMilliseconds;

                if (log != null)
                    log.debug("任务 " + schedulerTask.task.Name + " 将在 " + interval + " 毫秒后执行。");

                schedulerTask.task.Timer = new System.Timers.Timer(interval);
                schedulerTask.task.Timer.AutoReset = false;
                schedulerTask.task.Timer.Elapsed += new ElapsedEventHandler(schedulerTask.task.OnTimedEvent);
                schedulerTask.task.Timer.Enabled = true;
            }
            catch (Exception exp)
            {
                if (log != null)
                    log.error("重调度任务发生异常" + exp.ToString(), exp);
            }
        }
    }   // End of the Timer class

}
