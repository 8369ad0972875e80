using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A business partner (customer or supplier) archive.
    /// </summary>
    [Serializable]
    public class PartnerDTO : DTO
    {
        /// <summary>
        /// 往来单位性质 (Code 01 客户, 02 经销商, ...)
        /// </summary>
        public Ufida.T.EAP.Domains.ValueObject.EnumValue PartnerType { get; set; }

        /// <summary>
        /// 所属地区
        /// </summary>
        public DistrictDTO District { get; set; }

        /// <summary>
        /// 联系人地址 (each with its contact and mobile)
        /// </summary>
        public System.Collections.Generic.List<PartnerAddressDTO> PartnerAddresDTOs { get; set; }

        /// <summary>
        /// Whether the customer sells on (a retail customer): a store selling to it settles with it.
        /// </summary>
        public bool SellCustomer { get; set; }
    }
}
