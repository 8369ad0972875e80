// Stand-in for zipkin4net's Span (no registry serves zipkin4net): a span and the annotations
// recorded on it, each with its time stamp.
using System;
using System.Collections.Generic;
using zipkin4net.Annotation;

namespace zipkin4net
{
    public class Span
    {
        private readonly List<KeyValuePair<long, IAnnotation>> annotations = new List<KeyValuePair<long, IAnnotation>>();

        public Span(long traceId, long? parentSpanId, long spanId)
        {
            TraceId = traceId;
            ParentSpanId = parentSpanId;
            SpanId = spanId;
        }

        public long TraceId { get; private set; }

        public long? ParentSpanId { get; private set; }

        public long SpanId { get; private set; }

        public string ThreadName { get; set; }

        public IList<KeyValuePair<long, IAnnotation>> Annotations
        {
            get { return annotations; }
        }

        public void AddAnnotation(IAnnotation annotation, DateTime time)
        {
            AddAnnotation(annotation, (time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).Ticks / 10);
        }

        public void AddAnnotation(IAnnotation annotation, long timestampMicroseconds)
        {
            lock (annotations)
            {
                annotations.Add(new KeyValuePair<long, IAnnotation>(timestampMicroseconds, annotation));
            }
        }
    }
}
