/*
 * Wraps zipkin4net to report method-level spans for this service to a Zipkin server whose URL
 * comes from the zipkinUrl app setting. Start registers a JSON-over-HTTP tracer that samples every
 * trace, and Stop shuts it down; both log failures rather than rethrow them. Callers bracket each
 * traced method with OnMethodExcuting and OnMethodExcuted. The first opens a span under the trace
 * held in CallContext, and the second closes it and puts the earlier trace back, so the two must
 * be called in matched pairs. BuildTraceId makes the numeric id that starts a new trace.
 */
using Lanmeria.T.EAP.MicroService.MessageSubscribe.Host.infrastructure;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Remoting.Messaging;
using zipkin4net;
using zipkin4net.Tracers.Zipkin;
using zipkin4net.Transport.Http;
using Serilog;

namespace Lanmeria.T.EAP.MicroService.MessageSubscribe.Host.Services
{
    public class ZipkinService
    {
        /// <summary>
        /// Logger handed to TraceManager and also used by every method here to report its own
        /// caught exceptions.
        /// </summary>
        private static zipkin4net.ILogger _logger = new TraceLogger();
        //当前追踪节点
        private static readonly string preTraceKey = "trace.preTraceKey";
        //追踪节点集合
        private static readonly string tracDictKey = "trace.tracListKey";

        public static void  Start()
        {
            try
            {
                _logger.LogWarning("ZipkinTracer 执行了");
                // A rate of 1.0 samples every trace, so every span recorded here is sent.
                TraceManager.SamplingRate = 1.0f;
                // Spans are serialized to JSON and posted to the configured URL; the tracer's
                // third argument is passed as null.
                TraceManager.RegisterTracer(new ZipkinTracer(new HttpZipkinSender(System.Configuration.ConfigurationManager.AppSettings["zipkinUrl"], "application/json"), new JSONSpanSerializer(), null));
                TraceManager.Start(_logger);
                _logger.LogWarning("ZipkinTracer 已启动");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.Message + ex.StackTrace);
            }
        }
        public static void Stop()
        {
            try
            {
                TraceManager.Stop();
                _logger.LogWarning("ZipkinTracer 已停止");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.Message + ex.StackTrace);
            }
        }
        /// <summary>
        /// 生成追踪ID
        /// </summary>
        public static long BuildTraceId()
        {
            try
            {
                // Milliseconds since the Unix epoch, with six random digits appended as text: t =
                // 1700000000000 and randomPart = 42317 give "1700000000000" + "042317" =
                // 1700000000000042317, which still fits in a long. If the parse fails or
                // overflows, the catch returns 0.
                long t = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
                // Seeding from a new Guid's hash keeps Random instances created in the same tick
                // from producing the same value.
                int randomPart = new Random(Guid.NewGuid().GetHashCode()).Next(0, 1000000);
                string randomDigits = randomPart.ToString("000000");
                var traceId = long.Parse(t.ToString() + randomDigits);
                return traceId;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.Message + ex.StackTrace);
                return 0;
            }
        }
        //设添加或释放trace点
        public static void OnMethodExcuting(long traceId, Dictionary<string, object> dict)
        {
            try
            {
                // A null dict is treated as empty, so the span gets an empty rpc name and no extra
                // tags.
                dict = dict ?? new Dictionary<string, object>();
                var name = dict.ContainsKey("name") ? dict["name"].ToString() : "";
                var nowTrace = CallContext.GetData(preTraceKey) as Trace;
                Trace preTrace = null;
                // With no current trace, or one that belongs to a different trace id, a new root
                // trace is started and the saved parent map is cleared. Only a matching id nests
                // the new span as a child of the current one.
                if (nowTrace == null)
                {
                    preTrace = Trace.Create(traceId,null);
                    //清除历史
                    CallContext.SetData(tracDictKey, null);
                }
                else
                {
                    if (nowTrace.CurrentSpan.TraceId != traceId)
                    {
                        preTrace = Trace.Create(traceId, null);
                        //清除历史
                        CallContext.SetData(tracDictKey, null);
                    }
                    else
                    {
                        preTrace = nowTrace.Child();
                    }
                }
                //记录追踪点
                var traceList = CallContext.GetData(tracDictKey) as Dictionary<string, Trace>;
                traceList = traceList ?? new Dictionary<string, Trace>();
                var key = preTrace.CurrentSpan.SpanId.ToString();
                // Each span's parent (none for a root) is kept by the span's id, so the end step restores it.
                traceList[key] = nowTrace;
                CallContext.SetData(tracDictKey, traceList);

                // ServerRecv opens the span; OnMethodExcuted records the matching ServerSend.
                preTrace.Record(Annotations.ServerRecv());
                preTrace.Record(Annotations.Rpc(name));
                preTrace.Record(Annotations.Tag("startTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
                // Every entry other than name becomes a tag holding its value's string form, and a
                // null value passes null.
                foreach (var key1 in dict.Keys)
                {
                    if (key1 != "name")
                    {
                        preTrace.Record(Annotations.Tag(key1, dict[key1]?.ToString()));
                    }
                }
                // Every span is reported under this fixed service name.
                preTrace.Record(Annotations.ServiceName("tcbuyinfosub"));
                //存储当前
                CallContext.SetData(preTraceKey, preTrace);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.Message + ex.StackTrace);
            }
        }
        //方法结束
        public static void OnMethodExcuted()
        {
            try
            {
                // Closes whatever span is current; when there is no current trace it does nothing.
                var nowTrace = CallContext.GetData(preTraceKey) as Trace;
                if (nowTrace != null)
                {
                    nowTrace.Record(Annotations.Tag("endTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
                    nowTrace.Record(Annotations.ServerSend());
                    var traceList = CallContext.GetData(tracDictKey) as Dictionary<string, Trace>;
                    if (traceList != null)
                    {
                        // Looks up the trace that was current when this span opened and makes it
                        // current again. That value is null for a root span started with nothing
                        // current, which clears the current trace. A span id with no entry makes
                        // the indexer throw, which the catch logs, and the current trace then
                        // stays in place.
                        var key = nowTrace.CurrentSpan.SpanId.ToString();
                        var preTrace = traceList[key];
                        CallContext.SetData(preTraceKey, preTrace);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.Message + ex.StackTrace);
            }
        }
    }
}
