using System;

namespace Lanmeria.TP.EAP.Cloud.Common.Util
{
    /// <summary>
    /// A business error of the cloud app: the module and code it is known by, and its message.
    /// </summary>
    [Serializable]
    public class BizException : Exception
    {
        private BizException(string platform, string module, string code, string message, Exception innerException)
            : base(message, innerException)
        {
            Platform = platform;
            Module = module;
            Code = code;
        }

        public string Platform { get; private set; }

        public string Module { get; private set; }

        public string Code { get; private set; }

        public static BizException NewInstance(string module, string code, string message)
        {
            return new BizException(null, module, code, message, null);
        }

        /// <summary>
        /// The error that innerException caused, of the module on the platform.
        /// </summary>
        public static BizException NewInstance(Exception innerException, string platform, string module, string code, string message)
        {
            return new BizException(platform, module, code, message, innerException);
        }
    }
}
