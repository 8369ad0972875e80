namespace Ufida.T.EAP.Scheduling
{
    /// <summary>
    /// Holds the scheduling unit that TaskTimer arms.
    /// </summary>
    public class SchedulerTaskProxy
    {
        public SchedulingUnit task;

        public SchedulerTaskProxy(SchedulingUnit task)
        {
            this.task = task;
        }
    }
}
