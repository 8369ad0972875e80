// Stand-in for zipkin4net's Rpc annotation, the span's name (no registry serves zipkin4net).
using System.Net;

namespace zipkin4net.Annotation
{
    public class Rpc : IAnnotation
    {
        public Rpc(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public IPEndPoint Endpoint { get; set; }
    }
}
