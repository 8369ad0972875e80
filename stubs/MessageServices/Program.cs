// Stand-ins for the outside services that the message-subscribe service (085) calls, served on
// http://127.0.0.1:<port>/ (default 28085, or the first argument):
//   /mns/    the MNS queue service (MnsService.cs): queues, topics and subscriptions, in memory;
//   /trace   the tracing collector: keeps the spans posted to it, GET lists them;
//   /cia/    the CIA subscription service, a billing service that is not rebuilt: every card
//            number is answered "no subscription".
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace MessageServices
{
    public static class Program
    {
        private static readonly List<string> spans = new List<string>();

        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 28085;
            Start(port);
            Console.WriteLine("http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>
        /// Starts serving on the port, each request on a thread of its own (receives long-poll).
        /// </summary>
        public static HttpListener Start(int port)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context = listener.GetContext();
                    new Thread(() => Serve(context)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static void Serve(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            try
            {
                if (path.StartsWith("/mns/"))
                {
                    MnsService.Serve(context, path.Substring(5).Split('/'));
                }
                else if (path.StartsWith("/trace"))
                {
                    lock (spans)
                    {
                        if (context.Request.HttpMethod == "POST")
                        {
                            spans.Add(Body(context).Trim().TrimStart('[').TrimEnd(']'));
                        }
                        Reply(context, 200, null, "[" + string.Join(",", spans) + "]");
                    }
                }
                else if (path.StartsWith("/cia/"))
                {
                    Reply(context, 200, null, "{\"result\":false,\"errorCode\":\"NotSubscribed\",\"message\":\"no subscription\"}");
                }
                else
                {
                    Reply(context, 404, "NotFound", path);
                }
            }
            catch (Exception e)
            {
                Reply(context, 500, "InternalError", e.Message);
            }
        }

        internal static string Body(HttpListenerContext context)
        {
            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Answers with the status, the error code (header x-mns-error-code) when there is one,
        /// the headers given (name, value, ...) and the body.
        /// </summary>
        internal static void Reply(HttpListenerContext context, int status, string errorCode, string body, params string[] headers)
        {
            try
            {
                HttpListenerResponse response = context.Response;
                response.StatusCode = status;
                if (errorCode != null)
                {
                    response.AddHeader("x-mns-error-code", errorCode);
                }
                for (int i = 0; i + 1 < headers.Length; i += 2)
                {
                    response.AddHeader(headers[i], headers[i + 1]);
                }
                byte[] data = Encoding.UTF8.GetBytes(body ?? "");
                response.ContentLength64 = data.Length;
                response.OutputStream.Write(data, 0, data.Length);
                response.Close();
            }
            catch (Exception)
            {
                // The caller went away.
            }
        }
    }
}
