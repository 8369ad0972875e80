using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// 物料清单: a bill of materials archive.
    /// </summary>
    [Serializable]
    public class BOMDTO : DTO
    {
        /// <summary>
        /// 版本 of the BOM (unique a parent inventory with its free items).
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 母件: the parent inventory and its id.
        /// </summary>
        public InventoryDTO Inventory { get; set; }

        public object Idinventory { get; set; }

        public bool Disabled { get; set; }

        /// <summary>
        /// Whether this is the inventory's default BOM.
        /// </summary>
        public bool IsDefaultBom { get; set; }

        /// <summary>
        /// 单据状态 (VoucherState enumeration: 00 未审核)
        /// </summary>
        public Ufida.T.EAP.Domains.EnumItem VoucherState { get; set; }

        public string Auditor { get; set; }

        /// <summary>
        /// 制单人 (name and user id), 制单日期, the last updater and time, 修改人 and date.
        /// </summary>
        public string Maker { get; set; }

        public int MakerId { get; set; }

        public DateTime MadeDate { get; set; }

        public string UpdatedBy { get; set; }

        public DateTime Updated { get; set; }

        public string Reviser { get; set; }

        public int ReviserId { get; set; }

        public DateTime ReviserDate { get; set; }

        /// <summary>
        /// The source voucher the BOM was made from (type id and name, code, id, detail row id).
        /// </summary>
        public object IdsourceVoucherType { get; set; }

        public string SourceVoucherTypeName { get; set; }

        public string SourceVoucherCode { get; set; }

        public object SourceVoucherId { get; set; }

        public object SourceVoucherDetailId { get; set; }

        /// <summary>
        /// 子件: the child (material) rows.
        /// </summary>
        public System.Collections.Generic.List<BOMChildDTO> BOMChildDTOs { get; set; } = new System.Collections.Generic.List<BOMChildDTO>();

        /// <summary>
        /// The BOM's level in the BOM tree a copy makes (a child BOM lies deeper than its parent).
        /// </summary>
        public int BomDepth { get; set; }
    }
}
