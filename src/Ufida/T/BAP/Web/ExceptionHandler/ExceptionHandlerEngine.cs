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
    }
}
