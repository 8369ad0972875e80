/*
 * Shows a mutex exception under a fixed title, using the exception's MutexMessage as the text,
 * with an error icon in single-line mode.
 */
using System.Web;
using System.Web.UI;
using Ufida.T.EAP.ErrorInfo;

namespace Ufida.T.UIP.Base.ExceptionHandler
{
    internal class MutexExceptionHandler : ExceptionHandlerBase
    {
        MutexException mutexException;
        internal MutexExceptionHandler(MutexException exc)
        {
            this.mutexException = exc;
        }

        protected override string Title
        {
            get { return "提示"; }
        }
        protected override string Message
        {
            // Reads MutexMessage on each access, so the exception passed in must not be null.
            get { return this.mutexException.MutexMessage; }
        }
        protected override string OptionArgs
        {
            get
            {
                return "{Icon:'Error',MultiLine:false}";
            }
        }
        protected override string Func
        {
            get { return "null"; }
        }
    }
    
}
