using System;

namespace Ufida.T.AA.DTO
{
    /// <summary>
    /// The partner address DTO that IPartnerAddressService.Create takes.
    /// </summary>
    [Serializable]
    public class PartnerAddressDTO
    {
        /// <summary>
        /// 联系人, 手机
        /// </summary>
        public string Contact { get; set; }

        public string MobilePhone { get; set; }
    }
}
