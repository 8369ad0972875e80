/*
 * Scheduling unit that derives from SchedulingUnit and overrides only run, whose body is empty, so
 * each scheduled run of ScheduleUpdateDog performs no work.
 */
namespace Ufida.T.SM.Login.Service
{
	using Ufida.T.EAP.Scheduling;
	using Ufida.T.SM.Login.Interface;
	using Ufida.T.SM.Login.DTO;
	using Ufida.T.EAP.CollectionBase.Generic;
	using Ufida.T.AA.DTO;
	using Ufida.T.EAP.DataBase;
	using Ufida.T.SM.DataAccess;
	using Ufida.T.EAP.DataAccess;
	using Ufida.T.EAP.Core;
	using Ufida.T.Security.DataAccess;
	using Ufida.T.SM.DTO;
	using Ufida.T.SM.Login.BE;
	using Ufida.T.EAP.SNRLog;
	using Ufida.T.EAP.SNRLog.Collector;
	using Ufida.T.EAP.SNRLog.BS;


    public class ScheduleUpdateDog : SchedulingUnit
    {
        public override void run()
        {
        }
    }
}
