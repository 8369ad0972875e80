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
        public Ufida.T.EAP.Domains.EnumItem PartnerType { get; set; }

        /// <summary>
        /// 往来单位分类 and its id
        /// </summary>
        public PartnerClassDTO PartnerClass { get; set; }

        public string IdpartnerClass { get; set; }

        /// <summary>
        /// id of the 所属地区
        /// </summary>
        public string Iddistrict { get; set; }

        /// <summary>
        /// 结算往来单位 and its id
        /// </summary>
        public PartnerDTO SettlementPartner { get; set; }

        public string IdSettlementPartner { get; set; }

        /// <summary>
        /// 销售信控额度
        /// </summary>
        public decimal? SaleCreditLine { get; set; }

        public string CustomerAddressPhone { get; set; }

        /// <summary>
        /// 价格等级 (enumeration item)
        /// </summary>
        public Ufida.T.EAP.Domains.EnumItem PriceGrade { get; set; }

        /// <summary>
        /// 含税采购价 and 采购税率 (TaxRate enumeration item)
        /// </summary>
        public bool IsContainTaxOnPurchase { get; set; }

        public Ufida.T.EAP.Domains.EnumItem TaxRate { get; set; }

        /// <summary>
        /// Defaults of payment (to a supplier) and of receipt (from a customer): bank account,
        /// settle style (with their ids) and invoice type.
        /// </summary>
        public BankAccountDTO DefaultBankAccountOfPayment { get; set; }

        public string IddefaultBankAccountOfPayment { get; set; }

        public SettleStyleDTO DefaultSettleStyleOfPayment { get; set; }

        public string IddefaultSettleStyleOfPayment { get; set; }

        public Ufida.T.EAP.Domains.EnumItem DefaultInvoiceTypeOfPayment { get; set; }

        public BankAccountDTO DefaultBankAccountOfReceive { get; set; }

        public string IddefaultBankAccountOfReceive { get; set; }

        public SettleStyleDTO DefaultSettleStyleOfReceive { get; set; }

        public string IddefaultSettleStyleOfReceive { get; set; }

        public Ufida.T.EAP.Domains.EnumItem DefaultInvoiceTypeOfReceive { get; set; }

        /// <summary>
        /// ids of the partner's photo types, '|'-joined (the DTO list's counterpart for batch update)
        /// </summary>
        public string PartnerPhotoTypeDTOsStr { get; set; }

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
