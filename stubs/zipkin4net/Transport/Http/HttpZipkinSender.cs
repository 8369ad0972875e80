// Stand-in for zipkin4net's HTTP sender (no registry serves zipkin4net): posts the serialized
// spans to the collector's URL with the content type given.
using System.Net;

namespace zipkin4net.Transport.Http
{
    public class HttpZipkinSender : IZipkinSender
    {
        private readonly string collectorUrl;
        private readonly string contentType;

        public HttpZipkinSender(string zipkinCollectorUrl, string contentType)
        {
            collectorUrl = zipkinCollectorUrl;
            this.contentType = contentType;
        }

        public void Send(byte[] data)
        {
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = contentType;
                client.UploadData(collectorUrl, "POST", data);
            }
        }
    }
}
