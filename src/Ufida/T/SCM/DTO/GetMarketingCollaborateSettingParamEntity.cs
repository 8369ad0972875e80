using System;

namespace Ufida.T.SCM.DTO
{
    /// <summary>
    /// The get marketing collaborate setting param entity that IMarketingOrganCollaborateSettingService.GetMarketingOrganCollaborateSetting takes.
    /// </summary>
    [Serializable]
    public class GetMarketingCollaborateSettingParamEntity
    {
    }
}
