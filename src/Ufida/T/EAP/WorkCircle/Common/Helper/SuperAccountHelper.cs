using Ufida.T.EAP.GZQ.UIP;

namespace Ufida.T.EAP.WorkCircle.Common.Helper
{
    /// <summary>
    /// The super account of the work circle.
    /// </summary>
    public static class SuperAccountHelper
    {
        /// <summary>
        /// Whether and how the super account synchronised the OA.
        /// </summary>
        public static object GetSuperAccountSyncOAInfo()
        {
            return CloudAccountUserFactory.GetCloudAccountFacade().GetSuperAccountSyncOAInfo();
        }
    }
}
