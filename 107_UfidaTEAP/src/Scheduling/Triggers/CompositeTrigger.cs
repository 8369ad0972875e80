/*
 * Merges several triggers by keeping two parallel lists, each ordered by the pending time of its
 * trigger. next() takes the earliest entry, asks that trigger for its following time and
 * re-inserts it in order. A trigger whose next time is already past is dropped and never asked
 * again. For example, a daily trigger pending at 09:00 and an hourly trigger pending at 10:30 are
 * kept as [09:00 daily, 10:30 hourly].
 */
using System;
using System.Collections;

namespace Ufida.T.EAP.Scheduling.Triggers
{
    /// <summary>
    /// 混合触发器
    /// </summary>
    public class CompositeTrigger : ScheduleTrigger
    {
        /// <summary>
        /// orderedTimes[i] is always the pending time of orderedTriggers[i]; both lists are
        /// inserted into and removed from at the same index.
        /// </summary>
        private ArrayList orderedTimes = new ArrayList();
        private ArrayList orderedTriggers = new ArrayList();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="triggers"></param>
        public CompositeTrigger(ScheduleTrigger[] triggers)
        {
            foreach (ScheduleTrigger trigger in triggers)
            {
                this.insert(trigger);
            }
        }

        /// <summary>
        /// 插入一个触发器
        /// </summary>
        /// <param name="trigger"></param>
        private void insert(ScheduleTrigger trigger)
        {
            DateTime newTime = trigger.next();
            // A trigger with no future time is discarded here, and this is the only way a trigger
            // leaves the list.
            if (newTime.Subtract(DateTime.Now).TotalMilliseconds < 0)
            {
                return;
            }

            int index = 0;
            // The scan stops at the first stored time that is not earlier, so a new time equal to
            // an existing one goes in front of it.
            while ((index < this.orderedTimes.Count) && ((DateTime)this.orderedTimes[index]).Subtract(newTime).TotalMilliseconds < 0)
            {
                index = index + 1;
            }

            this.orderedTimes.Insert(index, newTime);
            this.orderedTriggers.Insert(index, trigger);
        }

        /// <summary>
        /// 下一个时间
        /// </summary>
        /// <returns></returns>
        public DateTime next()
        {
            // An empty list makes this index throw ArgumentOutOfRangeException.
            DateTime next = ((DateTime)this.orderedTimes[0]);
            this.orderedTimes.RemoveAt(0);

            ScheduleTrigger trigger = (ScheduleTrigger)this.orderedTriggers[0];
            this.orderedTriggers.RemoveAt(0);
            this.insert(trigger);

            return next;
        }
    }
}
