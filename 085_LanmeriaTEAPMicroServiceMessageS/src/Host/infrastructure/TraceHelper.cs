/*
 * Keeps one trace id per call context in the subscribe_traceid slot. The id is created with
 * ZipkinService.BuildTraceId on first use and reused afterwards, so every span opened through
 * OnMethodExcuting in that context joins the same trace. Log records a single span by opening and
 * immediately closing it, and GetCurrentTraceId returns 0 when no id has been created yet.
 */
using Lanmeria.T.EAP.MicroService.MessageSubscribe.mns;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.Remoting.Messaging;
using System.Security.Cryptography;
using zipkin4net;
using Lanmeria.T.EAP.MicroService.MessageSubscribe.Host.redis;
using Lanmeria.T.EAP.MicroService.MessageSubscribe.Host.Services;

namespace Lanmeria.T.EAP.MicroService.MessageSubscribe.Host.infrastructure
{
    public class TraceHelper
    {
        public static void OnMethodExcuting(Dictionary<string, object> dic)
        {
            long traceId = 0;
            if (CallContext.GetData("subscribe_traceid") == null)
            {
                traceId = ZipkinService.BuildTraceId();
                CallContext.SetData("subscribe_traceid", traceId); //保留本次traceid
            }
            else
            {
                traceId = Convert.ToInt64(CallContext.GetData("subscribe_traceid"));
            }
            ZipkinService.OnMethodExcuting(traceId, dic);//开始追踪
        }
        public static void Log(Dictionary<string, object> dic)
        {
            OnMethodExcuting(dic); //开始追踪
            OnMethodExcuted(); //追踪结束
        }
        public static long GetCurrentTraceId()
        {
            if (CallContext.GetData("subscribe_traceid") == null)
            {
                return 0;
            }
            return Convert.ToInt64(CallContext.GetData("subscribe_traceid"));
        }
        public static void OnMethodExcuted()
        {
            ZipkinService.OnMethodExcuted();
        }
    }
}
