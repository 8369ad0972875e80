using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A detail row of the production report.
    /// </summary>
    [Serializable]
    public class ManufactureReportDetailDTO : DTO
    {
    }
}
