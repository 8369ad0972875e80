// Stand-in for zipkin4net's sender contract (no registry serves zipkin4net).
namespace zipkin4net.Transport
{
    public interface IZipkinSender
    {
        void Send(byte[] data);
    }
}
