/*
 * Resolves a single PlatformException into localized display text, using the same steps as the
 * business handler. The constructor takes a product code from the error code, looks up the global
 * resource with that code as class and the error code as key, fills placeholders, and stores the
 * text in DetailMessage. Message returns that stored text, and OptionArgs pairs the mapped icon
 * with MultiLine always false.
 */
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.UIP.Base.ExceptionHandler;

namespace Ufida.T.UIP.ExceptionHandler
{
    internal class PlatformExceptionHandler : ExceptionHandlerBase
    {
        private PlatformException _platformException;
        internal PlatformExceptionHandler(PlatformException exc)
        {
            _platformException = exc;
            OrganizeBusinessException();
        }
        private void OrganizeBusinessException()
        {
            string productCode = GetProductCode(_platformException);
            ArrangeExceptionMessage(productCode, _platformException);
        }
        /// <summary>
        /// The part before the first underscore is used when that underscore is past the first
        /// character, e.g. "SYS_12" gives "SYS". Otherwise the leading non-digit run is used, e.g.
        /// "SYS12" gives "SYS".
        /// </summary>
        private string GetProductCode(PlatformException be)
        {
            int index = be.ErrorCode.IndexOf("_");
            if (index > 0)
            {
                return be.ErrorCode.Substring(0, index);
            }
            else
            {
                Regex rx = new Regex(@"\D*");
                Match match = rx.Match(be.ErrorCode);
                return match.Value;
            }
        }
        /// <summary>
        /// OperatingValue replaces every "{0}". Variables start at "{2}", so the items ["a","b"]
        /// fill "{2}" and "{3}".
        /// </summary>
        private void ArrangeExceptionMessage(string productCode, PlatformException ex)
        {
            string format = HttpContext.GetGlobalResourceObject(productCode, ex.ErrorCode).ToString();
            if (ex.OperatingValue != null)
            {
                format = format.Replace("{0}", ex.OperatingValue);
            }
            if (ex.Variables != null)
            {
                int index = 1;
                foreach (string item in ex.Variables)
                {
                    format = format.Replace("{" + (++index) + "}", item);
                }
            }
            string userFieldName = ex.UserFieldName;
            ex.DetailMessage = format;
        }

        protected override string Title
        {
            get { return _platformException.ErrorCode; }
        }

        protected override string Message
        {
            get
            {
                return _platformException.DetailMessage;
            }
        }

        protected override string OptionArgs
        {
            get
            {
                string icon = "Warning";
                // Faild and Security become Error; Info, Warning and unlisted values stay Warning.
                switch (_platformException.ErrorIcon)
                {
                    case ErrorIcon.Faild:
                        icon = "Error";
                        break;
                    case ErrorIcon.Info:
                    case ErrorIcon.Warning:
                        icon = "Warning";
                        break;
                    case ErrorIcon.Security:
                        icon = "Error";
                        break;
                }
                string multiLine = "false";
                return "{Icon:'" + icon + "',MultiLine:" + multiLine + "}";
            }
        }

        protected override string Func
        {
            // This returns the text "null", not a null reference.
            get { return "null"; }
        }
    }
}
