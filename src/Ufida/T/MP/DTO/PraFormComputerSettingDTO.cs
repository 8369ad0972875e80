using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// The quick setting applied to the computed voucher rows.
    /// </summary>
    [Serializable]
    public class PraFormComputerSettingDTO : DTO
    {
    }
}
