using System;
using System.Threading;
using Ufida.T.EAP.Scheduling;
using Ufida.T.EAP.Scheduling.Triggers;
using Ufida.T.EAP.Scheduling.trigers;
using Xunit;

namespace Enterprise.Tests.EAP
{
    public class SchedulingTests
    {
        private sealed class SignalUnit : SchedulingUnit
        {
            public readonly ManualResetEvent Ran = new ManualResetEvent(false);

            public override void run()
            {
                Ran.Set();
            }
        }

        [Fact]
        public void DailyTriggerRunsLaterTodayOrTomorrowAtTheSameTime()
        {
            DateTime now = DateTime.Now;
            DateTime past = now.AddHours(-1);
            DateTime next = new DailyTrigger(past.Hour, past.Minute, past.Second).next();

            Assert.Equal(new DateTime(past.Year, past.Month, past.Day, past.Hour, past.Minute, past.Second).AddDays(1), next);
        }

        [Fact]
        public void MonthlyTriggerOnItsDayPastItsTimeRunsNextMonth()
        {
            DateTime now = DateTime.Now;
            DateTime next = new MonthlyTrigger(now.Day, 0, 0, 0).next();

            Assert.True(next > now);
            Assert.Equal(new DateTime(now.Year, now.Month, 1).AddMonths(1).Month, next.Month);
        }

        [Fact]
        public void MonthDaysTriggerRunsOnlyOnAListedDay()
        {
            int day = DateTime.Now.Day % 28 + 1;
            DateTime next = new MonthDaysTrigger(new int[] { day }, 23, 59, 59).next();

            Assert.Equal(day, next.Day);
        }

        [Fact]
        public void WeeklyTriggerRunsOnItsWeekday()
        {
            DateTime next = new WeeklyTrigger((int)DayOfWeek.Friday, 12, 0, 0).next();

            Assert.Equal(DayOfWeek.Friday, next.DayOfWeek);
            Assert.True(next > DateTime.Now);
        }

        [Fact]
        public void AdvanceTimesTriggerRunsFirstAtItsFirstListedTime()
        {
            int year = DateTime.Now.Year + 1;
            AdvanceTimesTrigger trigger = new AdvanceTimesTrigger(new int[] { year }, new int[] { 1 }, new int[] { 1 }, new int[] { 8, 20 }, new int[] { 0 }, new int[] { 0 });

            Assert.Equal(new DateTime(year, 1, 1, 8, 0, 0), trigger.next());
            Assert.Equal(new DateTime(year, 1, 1, 20, 0, 0), trigger.next());
        }

        [Fact]
        public void TaskTimerRunsTheUnitAtItsTime()
        {
            SignalUnit unit = new SignalUnit();

            new TaskTimer().schedule(unit, DateTime.Now.AddSeconds(3));

            Assert.True(unit.Ran.WaitOne(TimeSpan.FromSeconds(30)));
        }
    }
}
