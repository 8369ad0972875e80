/*
 * Reports a memory check failure with the text stored under MemoryCheck in the UA resource class;
 * nothing from the exception is kept.
 */
using System.Web;
using Lanmeria.EAP.TSystem.Web.UI;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.UIP.Base.ExceptionHandler;

namespace Ufida.T.UIP.ExceptionHandler
{
    internal class MemoryCheckExceptionHandler : IExceptionHandler
    {
        internal MemoryCheckExceptionHandler(MemoryCheckException exc)
        {
        }
        public string GetMessage()
        {
            return HttpContext.GetGlobalResourceObject("UA", "MemoryCheck").ToString();
        }
        public void Handle(object container)
        {
            Page page = container as Page;
            // Only a Lanmeria Page gets the message; any other container is ignored.
            if (page != null)
            {
                // Looked up again on each call, so GetMessage and Handle give the same resource
                // text.
                var exceptionMessage = HttpContext.GetGlobalResourceObject(
                    "UA", "MemoryCheck").ToString();
                page.Colletion["exception"] = exceptionMessage;
            }
        }
    }
}
