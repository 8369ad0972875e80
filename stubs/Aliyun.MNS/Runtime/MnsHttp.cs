// Replacement for the Aliyun MNS client's transport (no registry serves it): requests to the MNS
// queue service; an answer other than 2xx becomes an MNSException with the service's error code
// (header x-mns-error-code) and message (body).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace Aliyun.MNS.Runtime
{
    public class MNSException : Exception
    {
        public MNSException(string errorCode, string message)
            : base(message)
        {
            ErrorCode = errorCode;
        }

        public string ErrorCode { get; private set; }
    }

    internal class MnsHttp
    {
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromMinutes(2) };
        private readonly string endpoint;
        private readonly string accessKeyId;

        public MnsHttp(string endpoint, string accessKeyId)
        {
            this.endpoint = (endpoint ?? "").TrimEnd('/');
            this.accessKeyId = accessKeyId ?? "";
        }

        public HttpResponseMessage Send(HttpMethod method, string pathAndQuery)
        {
            HttpRequestMessage request = new HttpRequestMessage(method, endpoint + pathAndQuery);
            request.Headers.Add("x-mns-access-key-id", accessKeyId);
            HttpResponseMessage response = client.SendAsync(request).GetAwaiter().GetResult();
            if (!response.IsSuccessStatusCode)
            {
                string code = Header(response, "x-mns-error-code") ?? response.StatusCode.ToString();
                string message = response.Content.ReadAsStringAsync().Result;
                response.Dispose();
                throw new MNSException(code, message);
            }
            return response;
        }

        public static string Header(HttpResponseMessage response, string name)
        {
            IEnumerable<string> values;
            return response.Headers.TryGetValues(name, out values) ? values.FirstOrDefault() : null;
        }

        public static string Escape(string value)
        {
            return Uri.EscapeDataString(value ?? "");
        }
    }
}
