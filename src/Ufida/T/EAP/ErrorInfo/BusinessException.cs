using System;
using System.Collections.Generic;

namespace Ufida.T.EAP.ErrorInfo
{
    /// <summary>
    /// A business rule error. ErrorCode is the resource key of its text (its prefix names the
    /// resource class), OperatingValue fills "{0}" and Variables the later placeholders.
    /// </summary>
    [Serializable]
    public class BusinessException : Exception
    {
        public BusinessException()
        {
        }

        public BusinessException(string errorCode)
            : base(errorCode)
        {
            this.ErrorCode = errorCode;
        }

        public BusinessException(string errorCode, string operatingValue)
            : this(errorCode)
        {
            this.OperatingValue = operatingValue;
        }

        public BusinessException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public string ErrorCode { get; set; }

        public string OperatingValue { get; set; }

        public List<string> Variables { get; set; }

        public string UserFieldName { get; set; }

        /// <summary>
        /// The text filled from the resource, written by the UI's exception handler.
        /// </summary>
        public string DetailMessage { get; set; }

        /// <summary>
        /// Further errors shown together with this one.
        /// </summary>
        public List<BusinessException> BusinessExceptions { get; set; }

        public ErrorIcon ErrorIcon { get; set; }
    }
}
