// Stand-in for zipkin4net's timed event annotations (cs, sr, ss; no registry serves zipkin4net).
using System.Net;

namespace zipkin4net.Annotation
{
    public class EventAnnotation : IAnnotation
    {
        public EventAnnotation(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }

        public IPEndPoint Endpoint { get; set; }
    }
}
