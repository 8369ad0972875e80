// Stand-in for zipkin4net's span serializer contract (no registry serves zipkin4net).
namespace zipkin4net.Tracers.Zipkin
{
    public interface ISpanSerializer
    {
        byte[] Serialize(Span span);
    }
}
