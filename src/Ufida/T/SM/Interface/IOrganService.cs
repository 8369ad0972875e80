using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Portal.DTO;

namespace Ufida.T.SM.Interface
{
    /// <summary>
    /// The marketing organisations the signed-in user works in.
    /// </summary>
    public interface IOrganService
    {
        /// <summary>
        /// The ids from the current organisation up to the root.
        /// </summary>
        List<string> GetOrganLinkUp();

        MarketingOrganDTO GetById(string id);

        ResponsePayload SwitchMarketingOrgan(string marketingOrganId);
    }
}
