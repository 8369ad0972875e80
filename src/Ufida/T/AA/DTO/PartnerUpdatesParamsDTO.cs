using System;

namespace Ufida.T.AA.DTO
{
    /// <summary>
    /// The partner updates params DTO that IPartnerService.Updates takes.
    /// </summary>
    [Serializable]
    public class PartnerUpdatesParamsDTO
    {
    }
}
