// Part of the IIS stand-in (see Program.cs): the worker request that carries one HTTP request
// into ASP.NET and collects its answer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace WebHost
{
    public class HostedRequest : HttpWorkerRequest
    {
        private readonly string verb, rawUrl, protocol, remoteAddress, filePath, pathInfo, query;
        private readonly string[] headerNames, headerValues;
        private readonly byte[] body;
        private readonly int localPort;
        private readonly MemoryStream output = new MemoryStream();
        public readonly HostedResponse Response = new HostedResponse();
        public readonly ManualResetEvent Done = new ManualResetEvent(false);

        public HostedRequest(string verb, string rawUrl, string protocol, string[] headerNames, string[] headerValues,
            byte[] body, string remoteAddress, int localPort)
        {
            this.verb = verb;
            this.rawUrl = rawUrl;
            this.protocol = protocol;
            this.headerNames = headerNames;
            this.headerValues = headerValues;
            this.body = body;
            this.remoteAddress = remoteAddress;
            this.localPort = localPort;
            int mark = rawUrl.IndexOf('?');
            string path = HttpUtility.UrlDecode(mark < 0 ? rawUrl : rawUrl.Substring(0, mark));
            query = mark < 0 ? string.Empty : rawUrl.Substring(mark + 1);
            // "/a/b.asmx/Method": the file is /a/b.asmx and "/Method" the path info.
            filePath = path;
            pathInfo = string.Empty;
            for (int slash = path.IndexOf('/', 1); slash > 0; slash = path.IndexOf('/', slash + 1))
            {
                if (File.Exists(MapPath(path.Substring(0, slash))))
                {
                    filePath = path.Substring(0, slash);
                    pathInfo = path.Substring(slash);
                    break;
                }
            }
        }

        public override string GetUriPath() { return filePath + pathInfo; }
        public override string GetFilePath() { return filePath; }
        public override string GetPathInfo() { return pathInfo; }
        public override string GetFilePathTranslated() { return MapPath(filePath); }
        public override string GetQueryString() { return query; }
        public override byte[] GetQueryStringRawBytes() { return Encoding.UTF8.GetBytes(query); }
        public override string GetRawUrl() { return rawUrl; }
        public override string GetHttpVerbName() { return verb; }
        public override string GetHttpVersion() { return protocol; }
        public override string GetRemoteAddress() { return remoteAddress; }

        /// <summary>
        /// The answer is collected whole and framed by HttpListener, so ASP.NET must not chunk it:
        /// Mono's HttpResponse chunks an HTTP/1.1 answer that is flushed early unless the gateway is CGI.
        /// </summary>
        public override string GetServerVariable(string name)
        {
            return name == "GATEWAY_INTERFACE" ? "CGI/1.1" : base.GetServerVariable(name);
        }
        public override int GetRemotePort() { return 0; }
        public override string GetLocalAddress() { return "127.0.0.1"; }
        public override int GetLocalPort() { return localPort; }
        public override string GetServerName() { return "127.0.0.1"; }
        public override string GetAppPath() { return HttpRuntime.AppDomainAppVirtualPath; }
        public override string GetAppPathTranslated() { return HttpRuntime.AppDomainAppPath; }

        public override string MapPath(string virtualPath)
        {
            string application = HttpRuntime.AppDomainAppVirtualPath.TrimEnd('/');
            if ((virtualPath + "/").StartsWith(application + "/", StringComparison.OrdinalIgnoreCase))
            {
                virtualPath = virtualPath.Substring(application.Length);
            }
            string relative = virtualPath.TrimStart('/').Replace('/', Path.DirectorySeparatorChar);
            return Path.Combine(HttpRuntime.AppDomainAppPath, relative);
        }

        public override string GetKnownRequestHeader(int index)
        {
            return GetUnknownRequestHeader(GetKnownRequestHeaderName(index));
        }

        public override string GetUnknownRequestHeader(string name)
        {
            for (int i = 0; i < headerNames.Length; i++)
            {
                if (string.Equals(headerNames[i], name, StringComparison.OrdinalIgnoreCase))
                {
                    return headerValues[i];
                }
            }
            return null;
        }

        public override string[][] GetUnknownRequestHeaders()
        {
            List<string[]> unknown = new List<string[]>();
            for (int i = 0; i < headerNames.Length; i++)
            {
                if (GetKnownRequestHeaderIndex(headerNames[i]) < 0)
                {
                    unknown.Add(new string[] { headerNames[i], headerValues[i] });
                }
            }
            return unknown.ToArray();
        }

        public override byte[] GetPreloadedEntityBody() { return body; }
        public override int GetPreloadedEntityBodyLength() { return body.Length; }
        public override int GetTotalEntityBodyLength() { return body.Length; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int ReadEntityBody(byte[] buffer, int size) { return 0; }

        public override void SendStatus(int statusCode, string statusDescription)
        {
            Response.Status = statusCode;
        }

        public override void SendKnownResponseHeader(int index, string value)
        {
            SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            Response.HeaderNames.Add(name);
            Response.HeaderValues.Add(value);
        }

        public override void SendResponseFromMemory(byte[] data, int length)
        {
            output.Write(data, 0, length);
        }

        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (FileStream file = File.OpenRead(filename))
            {
                if (length < 0)
                {
                    length = file.Length - offset;
                }
                byte[] data = new byte[length];
                file.Seek(offset, SeekOrigin.Begin);
                int read = file.Read(data, 0, data.Length);
                output.Write(data, 0, read);
            }
        }

        public override void SendResponseFromFile(IntPtr handle, long offset, long length)
        {
            throw new NotSupportedException();
        }

        public override void FlushResponse(bool finalFlush)
        {
        }

        public override void EndOfRequest()
        {
            Response.Body = output.ToArray();
            Done.Set();
        }
    }
}
