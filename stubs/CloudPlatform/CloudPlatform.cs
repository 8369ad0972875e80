// Stand-in for the cloud platforms of the cloud app (not rebuilt): the service platform (CSP),
// the business service and the core service, served on http://127.0.0.1:<port>/ (default 18093,
// or the first argument), where the settings CSPUrl, BizSystemUrl and UriPortal point. A call is
// named by its Action query value, else by the last part of its path. Every call is answered
// "not available" ({"code":1,...}; the core service's form for /Rest/ paths), unless a test's own
// call gave its answer (Answers). The dongle and licence calls (Refused) are always refused.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace CloudPlatform
{
    public class StandIn : IDisposable
    {
        /// <summary>
        /// The calls of the dongle and licence, which no answer passes.
        /// </summary>
        public static readonly string[] Refused = { "GetPartnerBySn", "CheckDogNumIsExist", "PutEnterpriseAccount" };

        /// <summary>
        /// The answer (JSON) of each call, by its name; only a test's own call sets them.
        /// </summary>
        public readonly ConcurrentDictionary<string, string> Answers = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// The calls received: name, then the request's path and query, headers and body.
        /// </summary>
        public readonly List<Tuple<string, string, NameValueCollection, string>> Calls = new List<Tuple<string, string, NameValueCollection, string>>();

        private readonly HttpListener listener = new HttpListener();

        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18093;
            new StandIn(port);
            Console.WriteLine("http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        public StandIn(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        Serve(listener.GetContext());
                    }
                    catch (HttpListenerException)
                    {
                        // Stopped.
                    }
                }
            }) { IsBackground = true }.Start();
        }

        private void Serve(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath;
            string name = request.QueryString["Action"] ?? path.Substring(path.LastIndexOf('/') + 1);
            string body;
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            lock (Calls)
            {
                Calls.Add(Tuple.Create(name, request.Url.PathAndQuery, request.Headers, body));
            }
            string answer;
            if (Array.IndexOf(Refused, name) >= 0 || !Answers.TryGetValue(name, out answer))
            {
                answer = path.Contains("/Rest/")
                    ? "{\"IsSuccess\":false,\"ErrorCode\":\"1\",\"Result\":\"not available\"}"
                    : "{\"code\":1,\"message\":\"not available\"}";
            }
            byte[] data = Encoding.UTF8.GetBytes(answer);
            context.Response.ContentType = "application/json;charset=UTF-8";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
