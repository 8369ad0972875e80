/*
 * Holds the provider's name constant and an attachment marker string, plus readonly key strings
 * for trace data.
 */
namespace Ufida.T.EAP.Aop.Util
{
    using System.Runtime.CompilerServices;
    using System.Web;

    public class LineSaleMethodProvider
    {
        public const string ProviderName = "LineSaleProvider";
        public const string ZipkinAttach = "_ZipkinAttach_";
        /// <summary>
        /// These are static readonly rather than const, so they get their values at type
        /// initialization and callers read them at run time.
        /// </summary>
        private static readonly string preTraceKey;
        private static readonly string tracDictKey;
        private static readonly string traceidKey;
        public static readonly string TracetcidKey;
    }
}
