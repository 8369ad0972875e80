/*
 * Starts the root trace for an incoming HTTP request and makes it the ambient Trace.Current, so
 * that SectionSampleTracer instances created later on the same thread clone it for child spans.
 * The constructor asks SampleService whether the request should be ignored and writes that flag
 * into httpContext.Items under TraceConstants.CanIgnore for later readers. The flag does not stop
 * this tracer from recording. OnEntry records server-receive, and OnExist or OnException records
 * server-send, the latter after an error tag.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Ufida.T.EAP.Logging;
using zipkin4net;
using zipkin4net.Tracers.Zipkin;
using Trace = zipkin4net.Trace;

namespace Ufida.T.EAP.AopBase.Melverel.Tracer
{
    public class RootSampleTracer : ITracer
    {
        readonly bool _canIgnore;

        readonly string _url;

        readonly Dictionary<string, string> _annotations;

        readonly Trace _currentTrace;
        readonly Span _currentSpan;
        readonly bool _isThreadRoot;

        readonly ILog _logger;

        public RootSampleTracer(string url, Dictionary<string, string> annotations, long? traceId, long? parentSpanId,
            HttpContext httpContext)
        {
            _annotations = annotations;
            _url = url;
            //是否忽略转储
            if (httpContext != null && SampleService.IsIgnoreUrl(_url, httpContext))
            {
                _canIgnore = true;
            }
            
            // A null parentSpanId falls back to traceId, e.g. traceId 42 with no parent gives
            // parent 42; if both are null, null is passed.
            _currentTrace = new Trace("black", traceId, parentSpanId ?? traceId);

            // Set before any section tracer is built, because SectionSampleTracer reads
            // Trace.Current and does nothing when it is null.
            Trace.Current = _currentTrace;

            _currentSpan = _currentTrace.CurentSpan;

            _logger = LogFactory.Instance.GetLogger("RootTracerforzipkin");

            _isThreadRoot = false;
            // The flag is written whether true or false. Without an httpContext nothing is written
            // and _canIgnore stays false.
            if (httpContext != null)
                httpContext.Items[TraceConstants.CanIgnore] = _canIgnore;
        }
        
        public void OnEntry()
        {
            _currentTrace.Record(_currentSpan, Annotations.ServerRecv());
            
        }
        
        public void OnExist()
        {
            _currentTrace.Record(_currentSpan, Annotations.ServerSend());
        }
        
        /// <summary>
        /// Server-send follows the error tag so the span is closed even on failure.
        /// </summary>
        public void OnException(Exception e)
        {
            _currentTrace.Record(_currentSpan, Annotations.Tag("error", e.Message));
            _currentTrace.Record(_currentSpan, Annotations.ServerSend());
        }
    }

    internal class SampleService
    {
        /// <summary>
        /// ThreadStatic gives each thread its own list, starting null on every thread.
        /// </summary>
        [ThreadStatic]
        internal static List<Span> Spans;

        public static bool IsIgnoreUrl(string url, HttpContext context)
        {
            // Contains matches anywhere in the url, so "/a.json" counts as ".js". Static-looking
            // urls are ignored only when the current request has no query string. Any GET carrying
            // an X-Requested-With header is ignored whatever its value, as are OPTIONS and HEAD.
            return ((url.Contains(".css")
                    || url.Contains(".ashx")
                    || url.Contains(".js")
                    || url.Contains(".ico")
                    || url.Contains(".png")
                    || url.Contains(".gif")
                    || url.Contains(".jpg")
                    ) && HttpContext.Current.Request.QueryString.Count == 0) ||
                   (context.Request.Headers["X-Requested-With"] != null && context.Request.HttpMethod == "GET") ||
                   context.Request.HttpMethod == "OPTIONS" ||
                   context.Request.HttpMethod == "HEAD" ||
                   SampleService.AfterFilterIgnoreUrl(context, url);
        }

        /// <summary>
        /// Returns false (keep) early for a valid user whose url contains any configured trace url,
        /// compared case-insensitively. Otherwise it applies host-specific rules.
        /// </summary>
        private static bool AfterFilterIgnoreUrl(HttpContext context, string url)
        {
            string s = context.Request.Url.Authority;
            var user = EAP.Context.GetContext().User;
            if (user != null && user.IsValid)
            {
                if (TraceUrlService.TraceUrls().Item1.Count > 0 && TraceUrlService.TraceUrls().Item1.Exists(o => url.ToLower().IndexOf(o.Url.ToLower()) >= 0))
                {
                    return false;
                }
            }
            // Authority includes the port when it is not the default, so a listed host reached on
            // another port does not match.
            if (s == "tenant-a.example" ||
                                s == "tenant-b.example" ||
                                s == "tenant-c.example" ||
                                    s == "tenant-d.example" ||
                                 s == "tenant-e.example" ||
                                 s == "tenant-f.example")
            {
                // On these hosts, a request with no query string is ignored unless its url hits
                // one of the listed menu or permission endpoints. Requests with a query string
                // fall through to the header check.
                if (!(url.Contains("/Menu/GetUserSystemMenusWithType") ||
                   url.Contains("/Permission/GetAllMenu") ||
                   (url.Contains("/Permission/GetUserPermission") && context.Request.QueryString.Count <= 1) ||
                   url.Contains("/Menu/GetUserSystemMenus") ||
                   url.Contains("Menu/GetDepartmentSystemMenus") ||
                   url.Contains("parameter/outerscript") ||
                   url.Contains("template/layout/themes") ||
                   url.Contains("deskTop/mobile/mymenu") ||
                   url.Contains("Query/SyncData") ||
                   url.Contains("Comm/GetSysParameters") ||
                   url.Contains("Query/GetFnReportMenu") ||
                   url.Contains("Query/GetUserReportMenu")) && HttpContext.Current.Request.QueryString.Count == 0) return true;

                var dict = new Dictionary<string, object>();

                foreach (var key in context.Request.Headers.AllKeys)
                {
                    dict.Add(key, context.Request.Headers[key]);
                }

                // Exactly 11 headers are required, so the ten named ones plus any one other,
                // together with the flowbill path.
                if (dict.ContainsKey("Host")
                    && dict.ContainsKey("Connection")
                    && dict.ContainsKey("Content-Length")
                    && dict.ContainsKey("Accept")
                    && dict.ContainsKey("Origin")
                    && dict.ContainsKey("X-Requested-With")
                    && dict.ContainsKey("User-Agent")
                    && dict.ContainsKey("Content-Type")
                    && dict.ContainsKey("Referer")
                    && dict.ContainsKey("Accept-Language")
                    && dict.Count == 11
                    && url.Contains("/services/mobile/v4.0/aop2/flowbill/"))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
