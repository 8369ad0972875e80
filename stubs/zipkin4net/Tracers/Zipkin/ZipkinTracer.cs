// Stand-in for zipkin4net's Zipkin tracer (no registry serves zipkin4net); the tracing collector
// is not reached from here.
namespace zipkin4net.Tracers.Zipkin
{
    public class ZipkinTracer
    {
    }
}
