// Stand-in for zipkin4net's ITracer (no registry serves zipkin4net): gets each annotation recorded
// on a sampled trace.
using zipkin4net.Annotation;

namespace zipkin4net.Tracers
{
    public interface ITracer
    {
        void Record(Span span, IAnnotation annotation);
    }
}
