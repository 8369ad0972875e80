using System;
using System.Collections.Generic;

namespace Ufida.T.EAP.ErrorInfo
{
    /// <summary>
    /// An error of the platform, shown like a business error: ErrorCode is the resource key of its
    /// text, OperatingValue fills "{0}" and Variables the later placeholders.
    /// </summary>
    [Serializable]
    public class PlatformException : Exception
    {
        public string ErrorCode { get; set; }

        public string OperatingValue { get; set; }

        public List<string> Variables { get; set; }

        public string UserFieldName { get; set; }

        /// <summary>
        /// The text filled from the resource, written by the UI's exception handler.
        /// </summary>
        public string DetailMessage { get; set; }

        public ErrorIcon ErrorIcon { get; set; }
    }
}
