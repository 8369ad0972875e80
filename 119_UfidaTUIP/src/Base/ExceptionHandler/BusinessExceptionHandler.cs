/*
 * Builds display text for a BusinessException and any child exceptions in its BusinessExceptions
 * list. The constructor resolves each exception's localized text: a product code from the error
 * code names the global resource class, and the error code is the key. It fills the placeholders
 * and writes the result to the exception's DetailMessage. Message later joins these texts, and
 * OptionArgs turns the error icon and the multi-exception flag into an option string.
 */
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using Ufida.T.EAP.ErrorInfo;

namespace Ufida.T.UIP.Base.ExceptionHandler
{
    internal class BusinessExceptionHandler : ExceptionHandlerBase
    {
        private BusinessException businessException;
        /// <summary>
        /// True only when the child list is non-null and non-empty; it drives both the child loop
        /// and the MultiLine option.
        /// </summary>
        private bool isMultiException=false;
        
        internal BusinessExceptionHandler(BusinessException _exc)
        {
            this.businessException = _exc;
            if (businessException.BusinessExceptions != null && businessException.BusinessExceptions.Count > 0)
            {
                isMultiException = true;
            }
            // This runs in the constructor so every DetailMessage is set before Message reads it.
            OrganizeBusinessException();
        }

        private void OrganizeBusinessException()
        {
            string productCode = GetProductCode(this.businessException);
            ArrangeExceptionMessage(productCode, businessException);
            if (isMultiException)
            {
                foreach (BusinessException be in businessException.BusinessExceptions)
                {
                    string multiProductCode = GetProductCode(be);
                    ArrangeExceptionMessage(multiProductCode, be);
                }
            }
        }


        /// <summary>
        /// "ABC_001" gives "ABC". Without an underscore after the first character, the leading run
        /// of non-digits is used, so "ABC001" also gives "ABC".
        /// </summary>
        private string GetProductCode(BusinessException be)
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
        /// Replace changes every occurrence. OperatingValue fills "{0}", and Variables are numbered
        /// from "{2}": the first item fills "{2}", the second "{3}".
        /// </summary>
        private void ArrangeExceptionMessage(string productCode, BusinessException ex)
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
            get { return this.businessException.ErrorCode; }
        }
        protected override string Message
        {
            get 
            {
                if (isMultiException)
                {
                    var strBuilder = new System.Text.StringBuilder();
                    strBuilder.Append(this.businessException.DetailMessage);
                    foreach (BusinessException mbe in this.businessException.BusinessExceptions)
                    {
                        // Each child message follows the parent, preceded by the two characters
                        // backslash and n rather than a real line break.
                        strBuilder.Append("\\n");
                        strBuilder.Append(mbe.DetailMessage);
                    }
                    return strBuilder.ToString();
                }
                return this.businessException.DetailMessage; 
            }
        }
        protected override string OptionArgs
        {
            get 
            {
                // Faild and Security map to Error, while Info, Warning and any unlisted value keep
                // Warning. For example, a Faild exception with children gives
                // {Icon:'Error',MultiLine:true}.
                string icon = "Warning";
                switch (businessException.ErrorIcon)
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
                string multiLine = this.isMultiException.ToString().ToLower();
                return "{Icon:'" + icon + "',MultiLine:" + multiLine + "}";
            }
        }
        protected override string Func
        {
            // This is the literal text "null", not a null reference.
            get { return "null"; }
        }
    }
}
