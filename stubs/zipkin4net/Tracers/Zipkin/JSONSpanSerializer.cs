// Stand-in for zipkin4net's JSON span serializer (no registry serves zipkin4net): one span as a
// JSON array of one object: trace and span ids (hex), parent id, name (Rpc), service name
// (ServiceName), timestamp and duration in microseconds from the first to the last annotation,
// the timed annotations and the tags.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using zipkin4net.Annotation;

namespace zipkin4net.Tracers.Zipkin
{
    public class JSONSpanSerializer : ISpanSerializer
    {
        public byte[] Serialize(Span span)
        {
            List<KeyValuePair<long, IAnnotation>> all;
            lock (span.Annotations)
            {
                all = span.Annotations.ToList();
            }
            long start = all.Count > 0 ? all.Min(a => a.Key) : 0;
            long end = all.Count > 0 ? all.Max(a => a.Key) : 0;
            var json = new Dictionary<string, object>
            {
                { "traceId", span.TraceId.ToString("x16") },
                { "id", span.SpanId.ToString("x16") },
                { "parentId", span.ParentSpanId.HasValue ? span.ParentSpanId.Value.ToString("x16") : null },
                { "name", all.Select(a => a.Value).OfType<Rpc>().Select(a => a.Name).LastOrDefault() },
                { "timestamp", start },
                { "duration", end - start },
                { "localEndpoint", new { serviceName = all.Select(a => a.Value).OfType<ServiceName>().Select(a => a.Service).LastOrDefault() } },
                { "annotations", all.Where(a => a.Value is EventAnnotation).Select(a => new { timestamp = a.Key, value = ((EventAnnotation)a.Value).Value }) },
                { "tags", all.Select(a => a.Value).OfType<BinaryAnnotation>().GroupBy(a => a.Key).ToDictionary(g => g.Key, g => g.Last().Value) }
            };
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new[] { json }));
        }
    }
}
