using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A district record: IDistrictService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class DistrictDTO : DTO
    {
    }
}
