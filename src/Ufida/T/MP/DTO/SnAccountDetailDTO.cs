using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A serial number account row, checked against crossed use in production reports.
    /// </summary>
    [Serializable]
    public class SnAccountDetailDTO : DTO
    {
    }
}
