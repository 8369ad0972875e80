/*
 * Shared base for the exception handlers. Subclasses supply Title, Message, OptionArgs and Func.
 * Handle stores the Message text in the page's "exception" collection entry when the container is
 * a Lanmeria Page, and leaves other containers unchanged.
 */
using System;
using System.Web;
using System.Web.UI;
using Ufida.T.UIP.Base.ExceptionHandler.ExceptionContainer;

namespace Ufida.T.UIP.Base.ExceptionHandler
{
    /// <summary>
    /// 异常处理器抽象基类
    /// </summary>
    internal abstract class ExceptionHandlerBase : IExceptionHandler
    {
        protected string pattern;

        internal ExceptionHandlerBase()
        {
            // Client script template with {title}, {message}, {function} and {option} markers. It
            // retries itself through setTimeout until the document is complete, then calls
            // MessageBox.Alert, or Talert if MessageBox is undefined.
            string scriptFormat = @"(function(){
                                if(document.readyState == 'complete')
                                    {
                                        if(typeof MessageBox == ""undefined"")
                                             Talert('{title} <br> {message}',3);
                                        else
                                             MessageBox.Alert('{title}','{message}',{function},{option});
                                    }
                                else
                                    window.setTimeout(arguments.callee,0);
                            })();";
            this.pattern = scriptFormat;
        }

        protected void InternalHandle(object container)
        {
            string exceptionMessage = this.Message;
            if (container != null && container is Lanmeria.EAP.TSystem.Web.UI.Page)
            {
                ((Lanmeria.EAP.TSystem.Web.UI.Page)container).Colletion["exception"] = exceptionMessage;
            }

        }
        private string Escape(string str)
        {
            // Backslashes are doubled before quotes are escaped. In the other order, a'b would
            // become a\\'b and end the literal early.
            if (str.Contains(@"\"))
            {
                str = str.Replace(@"\", @"\\");
            }
            if (str.Contains("'"))
            {
                str = str.Replace("'", @"\'");
            }
            return str;
        }
        public void Handle(object container)
        {
            this.InternalHandle(container);
        }

        public string GetMessage()
        {
            return this.Message;
        }

        protected abstract string Title { get; }
        protected abstract string Message { get; }
        protected abstract string OptionArgs { get; }
        protected abstract string Func { get; }
    }
}
