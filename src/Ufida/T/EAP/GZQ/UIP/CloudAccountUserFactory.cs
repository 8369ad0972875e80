using Ufida.T.EAP.GZQ.Interface;
using Ufida.T.EAP.Utils;

namespace Ufida.T.EAP.GZQ.UIP
{
    /// <summary>
    /// Gives the facade of the cloud accounts.
    /// </summary>
    public static class CloudAccountUserFactory
    {
        public static ICloudAccountFacade GetCloudAccountFacade()
        {
            return BusinessHelper.GetService<ICloudAccountFacade>();
        }
    }
}
