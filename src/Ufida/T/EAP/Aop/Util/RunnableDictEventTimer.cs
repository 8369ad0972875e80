namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// Runs its task on each value signalled.
    /// </summary>
    public class RunnableDictEventTimer : AbstractDictEvent
    {
        private readonly TimerTask task;

        public RunnableDictEventTimer(TimerTask task)
        {
            this.task = task;
        }

        public override void run(object key, object value)
        {
            task(value);
        }
    }
}
