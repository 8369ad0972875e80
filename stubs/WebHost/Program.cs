// Stand-in for IIS, which cannot run here: a small Mono program that serves the repository root
// as the web site on http://127.0.0.1:<Port><VirtualDirectory>/ through System.Web.Hosting. Each request (method,
// headers, query and body) is handed to ASP.NET in the site's application domain by
// HostedRequest, and the answer is written back unchanged. The site is served as the product
// installs it, <install>/website beside <install>/Appserver: from a folder made at start (per
// port, under the temp folder) holding "website", a link to the repository root, and "Appserver",
// a link to the repository's Appserver folder.
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using System.Web.Hosting;

namespace WebHost
{
    public static class Program
    {
        private static readonly object hostLock = new object();
        private static Host host;
        private static string root;
        private static string directory;

        public static int Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Port"] ?? "8080";
            directory = "/" + (ConfigurationManager.AppSettings["VirtualDirectory"] ?? "").Trim('/');
            root = Layout(Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..")), port);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("http://127.0.0.1:" + port + directory.TrimEnd('/') + "/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(delegate { Serve(context); });
            }
        }

        /// <summary>
        /// Makes the install's folder for the port and returns its website folder.
        /// </summary>
        private static string Layout(string repository, string port)
        {
            string install = Path.Combine(Path.GetTempPath(), "enterprise-site-" + port);
            Directory.CreateDirectory(install);
            Link(repository, Path.Combine(install, "website"));
            Link(Path.Combine(repository, "Appserver"), Path.Combine(install, "Appserver"));
            return Path.Combine(install, "website");
        }

        private static void Link(string target, string link)
        {
            unlink(link);
            if (symlink(target, link) != 0)
            {
                throw new IOException("Cannot link " + link + " to " + target);
            }
        }

        [DllImport("libc")]
        private static extern int symlink(string target, string link);

        [DllImport("libc")]
        private static extern int unlink(string path);

        private static Host GetHost(bool renew)
        {
            lock (hostLock)
            {
                if (host == null || renew)
                {
                    host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), directory, root);
                }
                return host;
            }
        }

        private static void Serve(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            HttpListenerResponse response = context.Response;
            try
            {
                if (!(request.Url.AbsolutePath + "/").StartsWith(directory.TrimEnd('/') + "/", StringComparison.OrdinalIgnoreCase))
                {
                    // outside the site's virtual directory
                    response.StatusCode = 404;
                    return;
                }
                byte[] body = new byte[0];
                if (request.HasEntityBody)
                {
                    using (MemoryStream buffer = new MemoryStream())
                    {
                        request.InputStream.CopyTo(buffer);
                        body = buffer.ToArray();
                    }
                }
                string[] names = request.Headers.AllKeys;
                string[] values = new string[names.Length];
                for (int i = 0; i < names.Length; i++)
                {
                    values[i] = request.Headers[names[i]];
                }
                HostedResponse answer;
                Host current = GetHost(false);
                try
                {
                    answer = current.Process(request.HttpMethod, request.RawUrl, "HTTP/" + request.ProtocolVersion, names, values, body,
                        request.RemoteEndPoint.Address.ToString(), request.LocalEndPoint.Port);
                }
                catch (Exception e) when (e is AppDomainUnloadedException || e is ThreadAbortException)
                {
                    // The site restarted (a change to bin/ or web.config, or ASP.NET's count of page
                    // compilations reached) while or before serving: serve from a new domain. The
                    // abort of the site's thread reaches this one as an exception only, nothing to reset.
                    answer = GetHost(true).Process(request.HttpMethod, request.RawUrl, "HTTP/" + request.ProtocolVersion, names, values, body,
                        request.RemoteEndPoint.Address.ToString(), request.LocalEndPoint.Port);
                }
                response.StatusCode = answer.Status;
                for (int i = 0; i < answer.HeaderNames.Count; i++)
                {
                    string name = answer.HeaderNames[i];
                    if (string.Equals(name, "Content-Type", StringComparison.OrdinalIgnoreCase))
                    {
                        response.ContentType = answer.HeaderValues[i];
                    }
                    else if (!string.Equals(name, "Content-Length", StringComparison.OrdinalIgnoreCase)
                        && !string.Equals(name, "Transfer-Encoding", StringComparison.OrdinalIgnoreCase))
                    {
                        response.AppendHeader(name, answer.HeaderValues[i]);
                    }
                }
                response.ContentLength64 = answer.Body.Length;
                response.OutputStream.Write(answer.Body, 0, answer.Body.Length);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try
                {
                    response.StatusCode = 500;
                }
                catch (InvalidOperationException)
                {
                }
            }
            finally
            {
                try
                {
                    response.Close();
                }
                catch (Exception)
                {
                }
            }
        }
    }

    /// <summary>
    /// Lives in the site's application domain and runs one request at a time through ASP.NET.
    /// </summary>
    public class Host : MarshalByRefObject
    {
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public HostedResponse Process(string verb, string rawUrl, string protocol, string[] headerNames, string[] headerValues,
            byte[] body, string remoteAddress, int localPort)
        {
            HostedRequest request = new HostedRequest(verb, rawUrl, protocol, headerNames, headerValues, body, remoteAddress, localPort);
            System.Web.HttpRuntime.ProcessRequest(request);
            request.Done.WaitOne();
            return request.Response;
        }
    }

    [Serializable]
    public class HostedResponse
    {
        public int Status = 200;
        public System.Collections.Generic.List<string> HeaderNames = new System.Collections.Generic.List<string>();
        public System.Collections.Generic.List<string> HeaderValues = new System.Collections.Generic.List<string>();
        public byte[] Body = new byte[0];
    }
}
