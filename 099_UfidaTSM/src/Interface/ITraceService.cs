/*
 * Declares per-database trace start, stop, interval polling and template-based reports, plus temp
 * table cleanup.
 */
using Ufida.T.SM.DTO;

namespace Ufida.T.SM.Interface
{
    public interface ITraceService
    {
        void StartTrace(int interval, string dbName);

        void StopTrace(string dbName);

        TraceContext GetTraceInfo(int interval, string dbName);

        string GetAnalyseReport(string dbName, string template);

        bool ClearTempTable();
    }
}
