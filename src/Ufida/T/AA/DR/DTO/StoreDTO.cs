using System;
using System.Collections.Generic;

namespace Ufida.T.AA.DR.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A store (retail outlet) archive.
    /// </summary>
    [Serializable]
    public class StoreDTO : DTO
    {
        /// <summary>
        /// 门店类型
        /// </summary>
        public Ufida.T.EAP.Domains.EnumItem StoreType { get; set; }

        /// <summary>
        /// 业务类型 (57547 门店, 57548 美团门店)
        /// </summary>
        public Ufida.T.EAP.Domains.EnumItem BusinessType { get; set; }

        public object IdmarketingOrgan { get; set; }

        public bool Disabled { get; set; }

        public Ufida.T.AA.DTO.PartnerDTO Customer { get; set; }

        /// <summary>
        /// The store's name on the archive sync.
        /// </summary>
        public string AliName { get; set; }

        public int CashShieldNum { get; set; }

        public List<POSDTO> POSDetails { get; set; } = new List<POSDTO>();

        public List<StoreBusinessOpenDTO> BusinessOpenDetails { get; set; } = new List<StoreBusinessOpenDTO>();
    }
}
