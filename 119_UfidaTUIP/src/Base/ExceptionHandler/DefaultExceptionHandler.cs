/*
 * Handles any exception that no other handler takes. Construction logs the error text and stack
 * trace, and the user sees the message with a note pointing at the log file.
 */
using System;
using System.Web;
using System.Web.UI;

namespace Ufida.T.UIP.Base.ExceptionHandler
{
    /// <summary>
    /// 未知异常的处理器
    /// </summary>
    internal class DefaultExceptionHandler : ExceptionHandlerBase
    {
        Exception defaultException;
        internal DefaultExceptionHandler(Exception exc)
        {
            this.defaultException = exc;
            // Logging failures are swallowed so that building the handler never fails;
            // ErrorMessage may then stay unset.
            try
            {
                WriteWindowsEventLog();
            }
            catch (Exception)
            { 
            }
        }
        private void WriteWindowsEventLog()
        {
            string stackTrace = string.Empty;
            if (defaultException != null)
            {
                // The inner exception is preferred for both the message and the stack trace. A
                // ServiceStackTrace entry in its Data, when present, is placed in front of its
                // local stack trace.
                if (defaultException.InnerException != null)
                {
                    if (defaultException.InnerException.Data != null)
                    {
                        stackTrace = defaultException.InnerException.Data["ServiceStackTrace"] != null ?
                            defaultException.InnerException.Data["ServiceStackTrace"].ToString() + defaultException.InnerException.StackTrace : defaultException.InnerException.StackTrace;
                    }
                    else
                    {
                        stackTrace = defaultException.InnerException.StackTrace;
                    }
                    ErrorMessage = defaultException.InnerException.Message;
                }
                else
                {
                    stackTrace = defaultException.StackTrace;
                    ErrorMessage = defaultException.Message;
                }
            }
            // With a null exception, ErrorMessage stays null, and only the fixed labels and an
            // empty stack trace are logged.
            UIPExcLogManager.AddLog("错误:" + ErrorMessage + "\r\n 堆栈:" + stackTrace);
        }

        protected override string Title
        {
            get { return "系统未知异常"; }
        }
        protected string ErrorMessage { get; set; }

        protected override string Message
        {
            get
            {
                // The suffix names UIPLog.log, the log file written by UIPExcLogManager.
                return this.ErrorMessage + "(日志:UIPLog.log)";
            }
        }

        protected override string OptionArgs
        {
            get { return "{Icon:'Error',MultiLine:false}"; }
        }
        protected override string Func
        {
            get { return "null"; }
        }
    }
}
