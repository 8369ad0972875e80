using System;

namespace Ufida.T.LM.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A vehicle that goods are sent with (运输车辆).
    /// </summary>
    [Serializable]
    public class TruckDTO : DTO
    {
    }
}
