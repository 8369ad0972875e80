// Stand-in for zipkin4net's IAnnotation (no registry serves zipkin4net).
using System.Net;

namespace zipkin4net.Annotation
{
    public interface IAnnotation
    {
        IPEndPoint Endpoint { get; set; }
    }
}
