using System;
using System.Threading;
using Ufida.T.EAP.Scheduling;
using Ufida.T.EAP.Scheduling.Triggers;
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
        public void TaskTimerRunsTheUnitAtItsTime()
        {
            SignalUnit unit = new SignalUnit();

            new TaskTimer().schedule(unit, DateTime.Now.AddSeconds(3));

            Assert.True(unit.Ran.WaitOne(TimeSpan.FromSeconds(30)));
        }
    }
}
