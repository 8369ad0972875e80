// Stand-in for zipkin4net's Zipkin tracer (no registry serves zipkin4net): when a span ends (a
// server-send or client-receive annotation) it is serialized and sent to the tracing collector.
// A failed send is logged through TraceManager's logger, not thrown to the traced code.
using System;
using zipkin4net.Annotation;
using zipkin4net.Transport;

namespace zipkin4net.Tracers.Zipkin
{
    public class ZipkinTracer : ITracer
    {
        private readonly IZipkinSender sender;
        private readonly ISpanSerializer serializer;

        /// <summary>
        /// statistics: not kept by this stand-in.
        /// </summary>
        public ZipkinTracer(IZipkinSender sender, ISpanSerializer serializer, object statistics)
        {
            this.sender = sender;
            this.serializer = serializer;
        }

        public void Record(Span span, IAnnotation annotation)
        {
            EventAnnotation end = annotation as EventAnnotation;
            if (end == null || (end.Value != "ss" && end.Value != "cr"))
            {
                return;
            }
            try
            {
                sender.Send(serializer.Serialize(span));
            }
            catch (Exception ex)
            {
                if (TraceManager.Logger != null)
                {
                    TraceManager.Logger.LogError("span not sent: " + ex.Message);
                }
            }
        }
    }
}
