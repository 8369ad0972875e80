/*
 * Holds one integral-for-gift setting: the integral amount, begin and end dates, carried-forward
 * flags, keys plus nested DTOs for a warehouse, an inventory item, a unit and an inventory price,
 * and a list of member-type rows. Each setter hands the field name, old value and new value to
 * ToChanged before it assigns. Clone copies the fields directly, clones each member-type row and
 * each non-null nested DTO, and carries over the changed-property and dynamic-property lists.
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
    public class IntegralForGiftSettingDTO : Ufida.T.EAP.Domains.DTO
    {
        int sequenceNumber;
        /// <summary>
        /// Initialised to an empty list, so it is non-null on a new instance and on every clone.
        /// </summary>
        IList<IntegralForGiftSettingMemberTypeDTO> memberTypes = new List<IntegralForGiftSettingMemberTypeDTO>();
        /// <summary>
        /// A plain string kept apart from the memberTypes list. Neither one is derived from or
        /// checked against the other.
        /// </summary>
        string memberType;
        decimal exchangeIntegral;
        DateTime exchangeBeginDate;
        DateTime exchangeEndDate;
        bool isCarriedForwardOut;
        bool isCarriedForwardIn;
        object idwarehouse;
        WarehouseDTO warehouse;
        object idinventory;
        InventoryDTO inventory;
        object idunit;
        UnitDTO unit;
        object idinventoryprice;
        InventoryPriceDTO inventoryprice;
        public int SequenceNumber
        {
            get { return sequenceNumber; }
            set { this.ToChanged("sequenceNumber",sequenceNumber,value); sequenceNumber = value; }
        }
        public string MemberType
        {
            get { return memberType; }
            set { this.ToChanged("memberType", memberType, value); memberType = value; }
        }
        /// <summary>
        /// Returned by reference, so edits to the list itself bypass ToChanged.
        /// </summary>
        public IList<IntegralForGiftSettingMemberTypeDTO> MemberTypes
        {
            get { return memberTypes; }
            set
            {
                // A null assignment is ignored and leaves the existing list, which keeps
                // memberTypes non-null for callers and for the loop in Clone.
                if (value != null)
                {
                    this.ToChanged("memberTypes", memberTypes, value);
                    memberTypes = value;
                }
            }
        }
        public decimal ExchangeIntegral
        {
            get { return exchangeIntegral; }
            set { this.ToChanged("exchangeIntegral", exchangeIntegral, value); exchangeIntegral = value; }
        }
        /// <summary>
        /// Begin and end are independent DateTime values. No setter checks that the begin date
        /// comes before the end date.
        /// </summary>
        public DateTime ExchangeBeginDate
        {
            get { return exchangeBeginDate; }
            set { this.ToChanged("exchangeBeginDate", exchangeBeginDate, value); exchangeBeginDate = value; }
        }
        public DateTime ExchangeEndDate
        {
            get { return exchangeEndDate; }
            set { this.ToChanged("exchangeEndDate", exchangeEndDate, value); exchangeEndDate = value; }
        }
        public bool IsCarriedForwardOut
        {
            get { return isCarriedForwardOut; }
            set { this.ToChanged("isCarriedForwardOut", isCarriedForwardOut, value); isCarriedForwardOut = value; }
        }
        public bool IsCarriedForwardIn
        {
            get { return isCarriedForwardIn; }
            set { this.ToChanged("isCarriedForwardIn", isCarriedForwardIn, value); isCarriedForwardIn = value; }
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
        /// <summary>
        /// The key name passed to ToChanged is the lowercase field spelling, and the property below
        /// is exposed as InventoryPrice.
        /// </summary>
        public object Idinventoryprice
        {
            get { return idinventoryprice; }
            set { this.ToChanged("idinventoryprice", idinventoryprice, value); idinventoryprice = value; }
        }
        public InventoryPriceDTO InventoryPrice
        {
            get { return inventoryprice; }
            // ToChanged receives the field's name, not the property's, as in every other setter
            // here.
            set { this.ToChanged("inventoryprice", inventoryprice, value); inventoryprice = value; }
        }

        /// <summary>
        /// Filled field by field without the setters, so none of these assignments calls ToChanged.
        /// </summary>
        public override object Clone()
        {
            var dto= new IntegralForGiftSettingDTO();
            // Stays false until the final line, so the base ID, Name, Code and Ts assignments
            // happen with RecordChange off.
            dto.RecordChange = false;
            dto.ID = ID;
            dto.Name = Name;
            dto.Code = Code;
            dto.Ts = Ts;
            dto.memberType = memberType;
            // Each row is cloned into the copy's own fresh list. A setting with 2 member-type rows
            // yields a copy with 2 new row objects in the same order.
            foreach(var item in memberTypes)
            {
                dto.memberTypes.Add(item.Clone() as IntegralForGiftSettingMemberTypeDTO);
            }
            dto.exchangeIntegral = exchangeIntegral;
            dto.exchangeBeginDate = exchangeBeginDate;
            dto.exchangeEndDate = exchangeEndDate;
            dto.isCarriedForwardOut = isCarriedForwardOut;
            dto.isCarriedForwardIn = isCarriedForwardIn;
            // The key is always copied and the nested DTO is cloned only when present, so a
            // missing nested object stays null in the copy.
            dto.idwarehouse = idwarehouse;
            if (warehouse != null)
                dto.warehouse = warehouse.Clone() as WarehouseDTO;
            dto.idinventory = idinventory;
            if (inventory != null)
                dto.inventory = inventory.Clone() as InventoryDTO;
            dto.idunit = idunit;
            if (unit != null)
                dto.unit = unit.Clone() as UnitDTO;
            // Copied here, later than its declaration order. Since fields are written directly,
            // the order of these assignments does not affect the result.
            dto.sequenceNumber = sequenceNumber;
            dto.idinventoryprice = idinventoryprice;
            if (inventoryprice != null)
                dto.inventoryprice = inventoryprice.Clone() as InventoryPriceDTO;
            // Carries over the source's pending-change names, and then the dynamic keys and values
            // as parallel lists in matching order.
            dto.ChangedProperty.AddRange(this.ChangedProperty);
            dto.DynamicPropertyKeys.AddRange(this.DynamicPropertyKeys);
            foreach (var item in this.DynamicPropertyValues)
            {
                // ICloneable values are duplicated. Any other value is shared by reference between
                // source and copy.
                if (item is ICloneable)
                    dto.DynamicPropertyValues.Add(((ICloneable)item).Clone());
                else
                    dto.DynamicPropertyValues.Add(item);
            }
            // Applied last so that change tracking on the copy matches the source once every field
            // is filled.
            dto.RecordChange = this.RecordChange;
            return dto;
        }
    }
}
