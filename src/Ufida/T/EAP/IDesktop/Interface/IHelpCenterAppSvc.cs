using System.Collections.Generic;

namespace Ufida.T.EAP.IDesktop.Interface
{
    /// <summary>
    /// The help center of the cloud: the products an account has opened.
    /// </summary>
    public interface IHelpCenterAppSvc
    {
        List<string> GetOpenedProductIDs(string authCode, string identify, string productSN);
    }
}
