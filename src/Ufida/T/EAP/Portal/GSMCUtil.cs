using Ufida.T.EAP.Aop;

namespace Ufida.T.EAP.Portal
{
    /// <summary>
    /// The call context of the page's values.
    /// </summary>
    public sealed class GSMCUtil
    {
        private GSMCUtil()
        {
        }

        public static string GetCuId()
        {
            return Ufida.T.EAP.Aop.Resources.getCallContext().getCuid();
        }
    }
}
