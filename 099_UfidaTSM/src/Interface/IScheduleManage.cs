/*
 * Declares schedule management over DataTables: reading logs for every service or for one, listing
 * schedules, running one by name, and updating one from a field dictionary.
 */
using System.Data;

namespace Ufida.T.SM.Interface
{
    public interface IScheduleManage
    {
        DataTable GetScheduleLog();

        DataTable GetScheduleLog(string serviceName);

        DataTable GetSchedules(bool viewOnly = false);

        void ExecSchedule(string serviceName);

        int UpdateSchedule(string serviceName, System.Collections.Generic.Dictionary<string, object> updateDic);
    }
}
