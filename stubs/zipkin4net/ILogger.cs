// Stand-in for zipkin4net's ILogger (no registry serves zipkin4net): where the tracing library
// writes its own diagnostics.
namespace zipkin4net
{
    public interface ILogger
    {
        void LogInformation(string message);

        void LogWarning(string message);

        void LogError(string message);
    }
}
