/*
 * Declares status checks for two services, plus start and stop calls for named services and
 * processes.
 */
namespace Ufida.T.SM.Interface
{
    public interface IServiceMonitor
    {
        bool TplusServiceStarted();

        bool TplusUpgradeServiceStarted();

        bool StartServic(string serviceName);

        bool StopService(string serviceName);

        bool StartProcess(string appName, string fileName, string commandLine);

        void StopProcess(string appName, string fileName);
    }
}
