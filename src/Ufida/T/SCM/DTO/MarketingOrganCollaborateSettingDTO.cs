using System;

namespace Ufida.T.SCM.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A marketing organ collaborate setting record: IMarketingOrganCollaborateSettingService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class MarketingOrganCollaborateSettingDTO : DTO
    {
    }
}
