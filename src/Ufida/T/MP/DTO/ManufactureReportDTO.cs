using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// 报工单: the production report voucher (IManufactureReport).
    /// </summary>
    [Serializable]
    public class ManufactureReportDTO : DTO
    {
    }
}
