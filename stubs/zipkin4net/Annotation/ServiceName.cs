// Stand-in for zipkin4net's ServiceName annotation, the service the span belongs to (no registry serves zipkin4net).
using System.Net;

namespace zipkin4net.Annotation
{
    public class ServiceName : IAnnotation
    {
        public ServiceName(string serviceName)
        {
            Service = serviceName;
        }

        public string Service { get; private set; }

        public IPEndPoint Endpoint { get; set; }
    }
}
