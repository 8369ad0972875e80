using System;
using Ufida.T.UIP.Base.ExceptionHandler;

namespace Ufida.T.BAP.Web.ExceptionHandler
{
    /// <summary>
    /// The pages' access to the exception handlers: the message a page shows for an exception.
    /// </summary>
    public static class ExceptionHandlerEngine
    {
        /// <summary>
        /// The message of the exception's handler (a business exception's text from its error
        /// code's resource, ...).
        /// </summary>
        public static string GetMessage(Exception ex)
        {
            return ExceptionHandlerFactory.GetExceptionHandler(ex).GetMessage();
        }

        /// <summary>
        /// Shows the exception's message on the page, in the page's message box (PageAlert), once
        /// the page has loaded.
        /// </summary>
        public static void RenderPageMessage(Exception ex, System.Web.UI.Page page)
        {
            page.ClientScript.RegisterStartupScript(typeof(System.Web.UI.Page), "PageMessage",
                "<script type='text/javascript'>PageAlert('" + System.Web.HttpUtility.JavaScriptStringEncode(GetMessage(ex)) + "');</script>");
        }
    }
}
