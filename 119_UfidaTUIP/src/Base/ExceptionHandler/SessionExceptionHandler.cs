/*
 * Reports a session exception with the text stored under UASessionException in the UA resource
 * class; the exception's own content is not used.
 */
using System.Web;
using Lanmeria.EAP.TSystem.Web.UI;
using Ufida.T.EAP.ErrorInfo;

namespace Ufida.T.UIP.Base.ExceptionHandler
{
    internal class SessionExceptionHandler : IExceptionHandler
    {
        SessionException sessionException;

        internal SessionExceptionHandler(SessionException exc)
        {
            this.sessionException = exc; 
        }
        #region IExceptionHandler 成员

        public string GetMessage()
        {
            return HttpContext.GetGlobalResourceObject("UA", "UASessionException").ToString();
        }
      
        public void Handle(object container)
        {
            Page page = container as Page;
            if (page != null)
            {
                // Looked up again rather than taken from GetMessage, which gives the same text,
                // and only when the container is a Lanmeria Page.
                var exceptionMessage = HttpContext.GetGlobalResourceObject(
                    "UA", "UASessionException").ToString();
                page.Colletion["exception"] = exceptionMessage;
            }
        }

        #endregion
    }
}
