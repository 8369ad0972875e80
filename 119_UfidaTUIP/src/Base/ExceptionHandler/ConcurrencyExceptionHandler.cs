/*
 * Wraps an IntercurrentException and reports a fixed concurrency title, the exception's own
 * Message, a single-line warning option string and the literal text "null" as its function.
 */
using System;
using System.Web;
using System.Web.UI;
using Ufida.T.EAP.ErrorInfo;

namespace Ufida.T.UIP.Base.ExceptionHandler
{
    /// <summary>
    /// 并发异常的处理器
    /// </summary>
    internal class ConcurrencyExceptionHandler : ExceptionHandlerBase
    {
        IntercurrentException concurrencyException;
        internal ConcurrencyExceptionHandler(Exception exc)
        {
            // Any other exception type, or null, makes the constructor throw, so the properties
            // can read the field without checks.
            concurrencyException = exc as IntercurrentException;
            if (concurrencyException == null)
                throw new Exception("Not ConcurrencyException");
        }

        protected override string Title
        {
            get { return "并发异常"; }
        }
        protected override string Message
        {
            get { return this.concurrencyException.Message; }
        }
        protected override string OptionArgs
        {
            get
            {
                string icon = "Warning";
                return "{Icon:'" + icon + "',MultiLine:false}";
            }
        }
        protected override string Func
        {
            get { return "null"; }
        }
    }
}
