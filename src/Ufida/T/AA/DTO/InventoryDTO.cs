using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An inventory (stock item) archive.
    /// </summary>
    [Serializable]
    public class InventoryDTO : DTO
    {
        /// <summary>
        /// 核算计件工资: whether piece wages are settled on this item.
        /// </summary>
        public bool IsUseSettlePieceWage { get; set; }

        /// <summary>
        /// 规格型号
        /// </summary>
        public string Specification { get; set; }

        /// <summary>
        /// 图片: the stored image names, ';'-separated; the default one marked ":default"
        /// </summary>
        public string ImageFile { get; set; }

        /// <summary>
        /// 可销售
        /// </summary>
        public bool IsSale { get; set; }

        public bool Disabled { get; set; }

        /// <summary>
        /// 主计量单位
        /// </summary>
        public UnitDTO Unit { get; set; }

        /// <summary>
        /// The inventory class of the item, and its id.
        /// </summary>
        public InventoryClassDTO InventoryClass { get; set; }

        public object IdinventoryClass { get; set; }
    }
}
