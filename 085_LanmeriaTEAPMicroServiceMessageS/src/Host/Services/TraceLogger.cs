/*
 * Adapts zipkin4net's ILogger to Serilog's static Log.Logger, prefixing each message with a tag
 * for its level; ZipkinService reports its own diagnostics through it, so they reach the sinks
 * Service1 configured.
 */
using Serilog;
using zipkin4net;

namespace Lanmeria.T.EAP.MicroService.MessageSubscribe.Host.Services
{
    public class TraceLogger : zipkin4net.ILogger
    {
        public void LogError(string message)
        {
            Log.Logger.Error("Trace-LogError:" + message);
        }

        public void LogInformation(string message)
        {
            Log.Logger.Information("Trace-LogInformation:" + message);
        }

        public void LogWarning(string message)
        {
            Log.Logger.Warning("Trace-LogWarning:" + message);
        }
    }
}
