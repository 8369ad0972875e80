/*
 * Records a child span for one method call inside the ambient trace. The constructor builds the
 * span only when the EAP context has a valid user and Trace.Current exists and is sampled.
 * Otherwise _currentTrace stays null and every hook returns at once. The cloned span is annotated
 * with the method name and parameter signature. OnEntry and OnExist tag start, end and elapsed
 * timestamps for public methods. Client-send is recorded on exit or exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Ufida.T.EAP.Logging;
using zipkin4net;
using zipkin4net.Annotation;
using zipkin4net.Tracers.Zipkin;

     namespace Ufida.T.EAP.AopBase.Melverel.Tracer{
	public class SectionSampleTracer :ITracer
	{
	

		readonly Trace _currentTrace;
		readonly bool _traceEnable;
		readonly MethodBase _method;
		readonly Dictionary<string, string> _annotations;
        readonly Trace _parent;
		readonly string _fullName;
		readonly Span _currentSpan;
		readonly bool _isThreadRoot;
		DateTime? startTime;
		DateTime? endTime;
 
		public SectionSampleTracer(MethodBase method, Dictionary<string, string> annotations)
		{
            var context = EAP.Context.GetContext();
			if (context == null || context.User == null || !context.User.IsValid)
			{
				// An early return leaves every readonly field at its default, including _method,
				// which is why the hooks test for null.
				return;
			}
            _method = method;
			_annotations = annotations;
			_parent = Trace.Current;

			if (_parent == null)
				return;

			if (!_parent.Sampled)
				return;

			 
             // Uses Name rather than FullName, e.g. Save on class Bill in namespace A.B gives
             // "A.B.Bill.Save".
             string cname = method.DeclaringType.Namespace + "." + method.DeclaringType.Name;
            _fullName = cname + "." + method.Name;
            logger.Debug(method.DeclaringType.FullName);

			_currentTrace = _parent.Clone();
			_currentSpan = _currentTrace.CurentSpan;
			_currentTrace.Record(_currentSpan, BinaryAnnotation.Create("ncc.method", _fullName, _currentTrace.DefaultEndPoint));
            // Parameter names and types only, not values, e.g. "id:System.Int32
            // name:System.String".
            _currentTrace.Record(_currentSpan, BinaryAnnotation.Create("ncc.args", String.Join(" ", _method.GetParameters().Select(s => s.Name + ":" + s.ParameterType.FullName).ToList()) , _currentTrace.DefaultEndPoint));

			if (!_currentTrace.HasLocalEndpoint)
			{
				_currentTrace.UpdateUsualEndPoint(Thread.CurrentThread);
			}

			_isThreadRoot = false;
		}

         

		public void OnEntry()
		{
			if (_currentTrace == null)
				return;

			try
			{
                if (_method!=null&& _method.IsPublic)
                {                 
                    // Kept in a field so OnExist can compute the elapsed time.
                    startTime = TraceExtension.GetUtcNow();
                    var startStamp = startTime.Value.ConvertToLongTimeStamp();
                    _currentTrace.Record(_currentSpan, Annotations.Tag("standard.starttime", startStamp + ""));
                    logger.Debug("StartTime", startStamp + "");
                }
  
			}
			catch (Exception e)
			{
				// A tagging failure is recorded on the span instead of being thrown into the
				// traced method.
				_currentTrace.Record(_currentSpan, Annotations.Tag("trace.error", e.ToString()));
			}
		}
        /// <summary>
        /// The field initializer runs before the constructor body, so logger is usable in the
        /// constructor despite being declared later.
        /// </summary>
        ILog logger = LogFactory.Instance.GetLogger("tracestandard");



        public void OnException(Exception e)
		{
			if (_currentTrace == null)
				return;

			_currentTrace.Record(_currentSpan, Annotations.Tag("error", e.Message));
			_currentTrace.Record(_currentSpan, Annotations.ClientSend());
			if (_isThreadRoot)
				_currentTrace.Dispose();
		}

		public void OnExist()
		{
			if (_currentTrace == null)
				return;

			try
			{
                if (_method != null && _method.IsPublic)
                {
                    endTime = TraceExtension.GetUtcNow();
                    var endStamp = endTime.Value.ConvertToLongTimeStamp();
                    logger.Debug("EndTime", endStamp + "");

                    _currentTrace.Record(_currentSpan, Annotations.Tag("standard.endtime", endStamp + ""));

                    // This is 0 when OnEntry set no start, e.g. start 1000 and end 1250 give 250,
                    // in whatever units ConvertToLongTimeStamp returns.
                    var timespan = startTime == null ? 0 : endStamp - startTime.Value.ConvertToLongTimeStamp();
                    logger.Debug("SpanTime", timespan + "");

                    _currentTrace.Record(_currentSpan, Annotations.Tag("standard.timespan", timespan + ""));
                
                }
			}
			finally
			{
				// Client-send is recorded even if tagging throws. With no catch, that exception
				// still reaches the caller.
				_currentTrace.Record(_currentSpan, Annotations.ClientSend());
			}
			if (_isThreadRoot)
				_currentTrace.Dispose();
		}
	}
}
