using System;
using System.Web;
using System.Web.UI;
using Ufida.T.UIP.Base.ExceptionHandler;

namespace Ufida.T.UIP.ExceptionHandler
{
    /// <summary>
    /// Hands an exception of a page to the handler of its kind (ExceptionHandlerFactory), which
    /// shows it on the page of the current request.
    /// </summary>
    public static class ExceptionHandler
    {
        public static void HandleException(Exception ex)
        {
            ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(HttpContext.Current.Handler as Page);
        }
    }
}
