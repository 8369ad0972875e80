/*
 * Holds one detail row of an integral-for-gift document: a barcode, the quantity and integral
 * figures, optional price, amount and existing quantity, and keys plus nested DTOs for the parent
 * document, the inventory item, the unit and the warehouse. Each setter passes the field name, old
 * value and new value to ToChanged before assigning. Clone produces a deep copy in the same way as
 * the parent document's Clone.
 */
using System;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.DataStruct;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.AA.DR.DTO;
using Ufida.T.AA.DTO.PriceStrategy;
using Ufida.T.PR.DTO;
using Ufida.T.RE.DTO;
using Ufida.T.ME.DTO;
using Ufida.T.EAP.Domains;
using Ufida.T.ME.DTO;
using Ufida.T.ARAP.DTO;

namespace Ufida.T.ME.DTO
{
    [Serializable]
    public class IntegralForGiftDetailDTO : Ufida.T.EAP.Domains.DTO
    {
        string inventoryBarCode;
        decimal quantity;
        decimal needIntegral;
        decimal needTotalIntegral;
        /// <summary>
        /// These three are nullable, so null means no value was set. The decimal fields above
        /// default to 0.
        /// </summary>
        decimal? price;
        decimal? amount;
        decimal? existingQuantity;
        DateTime createdTime;
        int sequenceNumber;
        /// <summary>
        /// The link back to the owning document, held both as a key and as an optional nested
        /// IntegralForGiftDTO.
        /// </summary>
        object idintegralForGiftDTO;
        IntegralForGiftDTO integralForGift;
        object idinventory;
        InventoryDTO inventory;
        object idunit;
        UnitDTO unit;
        object idwarehouse;
        WarehouseDTO warehouse;
        /// <summary>
        /// In every setter, ToChanged receives the current field value before it is replaced. The
        /// name string matches the backing field.
        /// </summary>
        public string InventoryBarCode
        {
            get { return inventoryBarCode; }
            set { this.ToChanged("inventoryBarCode", inventoryBarCode, value); inventoryBarCode = value; }
        }
        public decimal Quantity
        {
            get { return quantity; }
            set { this.ToChanged("quantity", quantity, value); quantity = value; }
        }
        public decimal NeedIntegral
        {
            get { return needIntegral; }
            set { this.ToChanged("needIntegral", needIntegral, value); needIntegral = value; }
        }
        public decimal NeedTotalIntegral
        {
            get { return needTotalIntegral; }
            set { this.ToChanged("needTotalIntegral", needTotalIntegral, value); needTotalIntegral = value; }
        }
        public decimal? Price
        {
            get { return price; }
            set { this.ToChanged("price", price, value); price = value; }
        }
        public decimal? Amount
        {
            get { return amount; }
            set { this.ToChanged("amount", amount, value); amount = value; }
        }
        public decimal? ExistingQuantity
        {
            get { return existingQuantity; }
            set { this.ToChanged("existingQuantity", existingQuantity, value); existingQuantity = value; }
        }
        public DateTime CreatedTime
        {
            get { return createdTime; }
            set { this.ToChanged("createdTime", createdTime, value); createdTime = value; }
        }
        public int SequenceNumber
        {
            get { return sequenceNumber; }
            set { this.ToChanged("sequenceNumber", sequenceNumber, value); sequenceNumber = value; }
        }
        public object IdintegralForGiftDTO
        {
            get { return idintegralForGiftDTO; }
            set { this.ToChanged("idintegralForGiftDTO", idintegralForGiftDTO, value); idintegralForGiftDTO = value; }
        }
        public IntegralForGiftDTO IntegralForGift
        {
            get { return integralForGift; }
            set { this.ToChanged("integralForGift", integralForGift, value); integralForGift = value; }
        }
        public object Idinventory
        {
            get { return idinventory; }
            set { this.ToChanged("idinventory", idinventory, value); idinventory = value; }
        }
        public InventoryDTO Inventory
        {
            get { return inventory; }
            set { this.ToChanged("inventory", inventory, value); inventory = value; }
        }
        public object Idunit
        {
            get { return idunit; }
            set { this.ToChanged("idunit", idunit, value); idunit = value; }
        }
        public UnitDTO Unit
        {
            get { return unit; }
            set { this.ToChanged("unit", unit, value); unit = value; }
        }
        public object Idwarehouse
        {
            get { return idwarehouse; }
            set { this.ToChanged("idwarehouse", idwarehouse, value); idwarehouse = value; }
        }
        public WarehouseDTO Warehouse
        {
            get { return warehouse; }
            set { this.ToChanged("warehouse", warehouse, value); warehouse = value; }
        }

        /// <summary>
        /// Fields are copied directly, which skips the setters and their ToChanged calls. The
        /// related DTOs are copied through their own Clone methods.
        /// </summary>
        public override object Clone()
        {
            var dto= new IntegralForGiftDetailDTO();
            // Kept false while the copy is populated, including the base ID, Name, Code and Ts
            // assignments. It is set to the source's value only just before the return.
            dto.RecordChange = false;
            dto.ID = ID;
            dto.Name = Name;
            dto.Code = Code;
            dto.Ts = Ts;
            dto.inventoryBarCode = inventoryBarCode;
            dto.quantity = quantity;
            dto.needIntegral = needIntegral;
            dto.needTotalIntegral = needTotalIntegral;
            dto.price = price;
            dto.amount = amount;
            dto.existingQuantity = existingQuantity;
            dto.createdTime = createdTime;
            dto.sequenceNumber = sequenceNumber;
            dto.idintegralForGiftDTO = idintegralForGiftDTO;
            // When a parent document is set, it is cloned through IntegralForGiftDTO.Clone, which
            // also clones that document's own detail list. The key is copied in every case,
            // whether or not the nested object is present.
            if (integralForGift != null)
                dto.integralForGift = integralForGift.Clone() as IntegralForGiftDTO;
            dto.idinventory = idinventory;
            // Each optional nested DTO is cloned only when non-null. Otherwise the copy's field
            // stays null, while its key matches the source.
            if (inventory != null)
                dto.inventory = inventory.Clone() as InventoryDTO;
            dto.idunit = idunit;
            if (unit != null)
                dto.unit = unit.Clone() as UnitDTO;
            dto.idwarehouse = idwarehouse;
            if (warehouse != null)
                dto.warehouse = warehouse.Clone() as WarehouseDTO;
            // Copies the pending-change names, so the clone looks as modified as the source.
            dto.ChangedProperty.AddRange(this.ChangedProperty);
            dto.DynamicPropertyKeys.AddRange(this.DynamicPropertyKeys);
            // The keys are copied as one list and the values one by one in the same order, which
            // keeps each index paired. Only values that implement ICloneable are duplicated; the
            // rest are shared.
            foreach (var item in this.DynamicPropertyValues)
            {
                if (item is ICloneable)
                    dto.DynamicPropertyValues.Add(((ICloneable)item).Clone());
                else
                    dto.DynamicPropertyValues.Add(item);
            }
            // Restores change tracking to match the source after the copy is complete.
            dto.RecordChange = this.RecordChange;
            return dto;
        }
    }
}
