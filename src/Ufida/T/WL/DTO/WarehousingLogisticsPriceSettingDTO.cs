using System;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Domains.ValueObject;

namespace Ufida.T.WL.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// 仓储物流工价设置: one labour price with the dimensions it applies to (an empty dimension
    /// applies to all).
    /// </summary>
    [Serializable]
    public class WarehousingLogisticsPriceSettingDTO : DTO
    {
        public object IdInventoryClass { get; set; }

        public object IdInventory { get; set; }

        public InventoryDTO Inventory { get; set; }

        public object IdUnit { get; set; }

        public UnitDTO Unit { get; set; }

        public object IdDepartment { get; set; }

        public object IdPerson { get; set; }

        /// <summary>
        /// 车辆来源
        /// </summary>
        public EnumValue TruckSource { get; set; }

        public object IdCustomerClass { get; set; }

        public object IdCustomer { get; set; }

        public PartnerDTO Customer { get; set; }

        public object IdCustomerDistrict { get; set; }

        /// <summary>
        /// 收货方式 (57411 直接收货, 57412 上楼送货)
        /// </summary>
        public EnumValue ReceiveMode { get; set; }

        /// <summary>
        /// 客户工价预置维度
        /// </summary>
        public string CustomerPricePresetDimension { get; set; }
    }
}
