// Stand-in for zipkin4net's BinaryAnnotation, a key and value tag (no registry serves zipkin4net).
using System.Net;

namespace zipkin4net.Annotation
{
    public class BinaryAnnotation : IAnnotation
    {
        private BinaryAnnotation(string key, string value, IPEndPoint endpoint)
        {
            Key = key;
            Value = value;
            Endpoint = endpoint;
        }

        public static BinaryAnnotation Create(string key, string value, IPEndPoint endpoint)
        {
            return new BinaryAnnotation(key, value, endpoint);
        }

        public string Key { get; private set; }

        public string Value { get; private set; }

        public IPEndPoint Endpoint { get; set; }
    }
}
