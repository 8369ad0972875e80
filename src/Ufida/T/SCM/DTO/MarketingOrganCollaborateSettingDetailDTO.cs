using System;

namespace Ufida.T.SCM.DTO
{
    /// <summary>
    /// The marketing organ collaborate setting detail DTO that IMarketingOrganCollaborateSettingService.SyncReferenceProperty takes.
    /// </summary>
    [Serializable]
    public class MarketingOrganCollaborateSettingDetailDTO
    {
    }
}
