using System;

namespace Ufida.T.AA.DTO
{
    /// <summary>
    /// The partner address DTO that IPartnerAddressService.Create takes.
    /// </summary>
    [Serializable]
    public class PartnerAddressDTO
    {
    }
}
