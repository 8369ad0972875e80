// Stand-in for zipkin4net's Annotations factory (no registry serves zipkin4net).
using zipkin4net.Annotation;

namespace zipkin4net
{
    public static class Annotations
    {
        public static IAnnotation ServerRecv()
        {
            return new EventAnnotation("sr");
        }

        public static IAnnotation ServerSend()
        {
            return new EventAnnotation("ss");
        }

        public static IAnnotation ClientSend()
        {
            return new EventAnnotation("cs");
        }

        public static IAnnotation Rpc(string name)
        {
            return new Rpc(name);
        }

        public static IAnnotation ServiceName(string serviceName)
        {
            return new ServiceName(serviceName);
        }

        public static IAnnotation Tag(string key, string value)
        {
            return BinaryAnnotation.Create(key, value, null);
        }
    }
}
