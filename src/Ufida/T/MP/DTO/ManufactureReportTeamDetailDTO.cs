using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A team row of the production report.
    /// </summary>
    [Serializable]
    public class ManufactureReportTeamDetailDTO : DTO
    {
    }
}
