/*
 * Scheduled login job whose run override has an empty body, so each run does nothing.
 */
namespace Ufida.T.SM.Login.Service
{
    using Ufida.T.EAP.Scheduling;
    using Ufida.T.SM.Login.Interface;

    public class ScheduleLoginService : SchedulingUnit, IScheduleLoginService
    {
        private IDogWrapper dogService;

        public override void run()
        {
        }
    }
}
