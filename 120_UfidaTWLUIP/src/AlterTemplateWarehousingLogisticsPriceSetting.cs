/*
 * Builds and checks warehousing-logistics price-setting records on top of the generic
 * price-setting template, feeding it this record's DTO name and business code. When a DTO is
 * built, the base fills it first and the unit is then taken from the inventory's piece-wage unit
 * or checked against the inventory. The base WHERE clause is extended so that a row matches a
 * stored record only when each of ten dimensions is equal, or unset on both sides. Before import,
 * each row is checked for consistency between inventory, unit, free items and customer type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ufida.T.PBC.UIP;
using Ufida.T.WL.Interface;
using Ufida.T.WL.DTO;
using Ufida.T.EAP.Aop;
using Ufida.T.UIP.Util;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.DTS.DTO;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.PBC.Interface;
using Ufida.T.AA.Interface;
using Ufida.T.EAP.SystemObject.MelverelGrid;

namespace Ufida.T.WL.UIP
{
    internal class AlterTemplateWarehousingLogisticsPriceSetting : AlterTemplatePriceSetting<IWarehousingLogisticsPriceSetting,
        WarehousingLogisticsPriceSettingDTO, WarehousingLogisticsPriceSettingWeiDuList>
    {
        #region 常量/字段
        /// <summary>
        /// Returned by GetDtoName, and used as the table alias in every condition that GetWhereSql
        /// adds.
        /// </summary>
        string dtoName = "WarehousingLogisticsPriceSettingDTO";
        /// <summary>
        /// Returned by GetBizCode, which CheckForImport also passes when it loads the dimension
        /// rules for this record type.
        /// </summary>
        string bizCode = "WL40";
        private OperateLogs glogs;
        #endregion


        #region 重写各种成员
        public override string GetDtoName()
        {
            return dtoName;
        }
        public override string GetBizCode()
        {
            return bizCode;
        }

        protected override void MakeDto(ref WarehousingLogisticsPriceSettingDTO priceSettingdto)
        {
            // The base runs first so that the inventory and unit fields are already filled when
            // the unit is resolved below.
            base.MakeDto(ref priceSettingdto);

            SetUnitByInventoryAndPieceWorkRoleType(ref priceSettingdto);

        }

        /// <summary>
        /// 根据存货设置计件工资计量单位
        /// </summary>
        /// <param name="dto"></param>
        private void SetUnitByInventoryAndPieceWorkRoleType(ref WarehousingLogisticsPriceSettingDTO dto)
        {
            // With no inventory the unit is left exactly as given; CheckForImport rejects that
            // combination on import.
            if (dto.Inventory != null)
            {
                var idInventory = dto.Inventory.ID;

                //如果计量单位不为空，则检查计量单位是否为存货所使用的单位，如不是，则报错；
                //如果计量单位为空，则取存货的计件工资单位

                if (dto.Unit == null)
                {
                    // With no unit given, the inventory's piece-wage unit is used; if none is
                    // found, both Unit and IdUnit become null through the null-conditional.
                    UnitDTO unit = (ServiceFactory.getService() as IPBCCommon).GetPieceUnitByInventory(idInventory.ToString());
                    dto.Unit = unit;
                    dto.IdUnit = unit?.ID;
                }//指定了计量单位   
                else
                {
                    // The given unit is matched by name within the units of this inventory, and
                    // the resolved DTO replaces it so that IdUnit carries the real ID.
                    var unit = (ServiceFactory.getService() as IPBCUnitOrInventory).GetUnitByUnitNameAndInventoryID(idInventory, dto.Unit.Name);
                    if (unit == null)
                    {
                        throw new BusinessException("计量单位[" + dto.Unit.Name + "]不是存货[" + dto.Inventory.Name + "]所使用的单位！");
                    }
                    dto.Unit = unit;
                    dto.IdUnit = unit.ID;
                }
            }
            
        }


        protected override string GetWhereSql(WarehousingLogisticsPriceSettingDTO priceSettingdto)
        {
            // Each dimension adds one condition, so two records are equal only when they agree on
            // all of them.
            var sql = base.GetWhereSql(priceSettingdto);

            // An empty value becomes IS NULL rather than being dropped, so an unset dimension
            // matches only records where it is also unset. For example, IdInventory 15 gives
            // "IdInventory =15", while an empty one gives "IdInventory IS NULL".
            string idInventoryClass = base.ObjIsNullOrEmpty(priceSettingdto.IdInventoryClass) ? "WarehousingLogisticsPriceSettingDTO.IdInventoryClass IS NULL" : "WarehousingLogisticsPriceSettingDTO.IdInventoryClass =" + priceSettingdto.IdInventoryClass;
            string idInventory = base.ObjIsNullOrEmpty(priceSettingdto.IdInventory) ? "WarehousingLogisticsPriceSettingDTO.IdInventory IS NULL" : "WarehousingLogisticsPriceSettingDTO.IdInventory =" + priceSettingdto.IdInventory;
            string idDepartment = base.ObjIsNullOrEmpty(priceSettingdto.IdDepartment) ? "WarehousingLogisticsPriceSettingDTO.IdDepartment IS NULL" : "WarehousingLogisticsPriceSettingDTO.IdDepartment =" + priceSettingdto.IdDepartment;
            string idPerson = base.ObjIsNullOrEmpty(priceSettingdto.IdPerson) ? "WarehousingLogisticsPriceSettingDTO.IdPerson IS NULL" : "WarehousingLogisticsPriceSettingDTO.IdPerson =" + priceSettingdto.IdPerson;
            // TruckSource and ReceiveMode are objects, so their Id is compared rather than the
            // object itself.
            string truckSource = base.ObjIsNullOrEmpty(priceSettingdto.TruckSource) ? "WarehousingLogisticsPriceSettingDTO.TruckSource IS NULL" : "WarehousingLogisticsPriceSettingDTO.TruckSource =" + priceSettingdto.TruckSource.Id;
            string idCustomerClass = base.ObjIsNullOrEmpty(priceSettingdto.IdCustomerClass) ? "WarehousingLogisticsPriceSettingDTO.IdCustomerClass IS NULL" : "WarehousingLogisticsPriceSettingDTO.IdCustomerClass =" + priceSettingdto.IdCustomerClass;
            string idCustomer = base.ObjIsNullOrEmpty(priceSettingdto.IdCustomer) ? "WarehousingLogisticsPriceSettingDTO.IdCustomer IS NULL" : "WarehousingLogisticsPriceSettingDTO.IdCustomer =" + priceSettingdto.IdCustomer;
            string idCustomerDistrict = base.ObjIsNullOrEmpty(priceSettingdto.IdCustomerDistrict) ? "WarehousingLogisticsPriceSettingDTO.IdCustomerDistrict IS NULL" : "WarehousingLogisticsPriceSettingDTO.IdCustomerDistrict =" + priceSettingdto.IdCustomerDistrict;
            string receiveMode = base.ObjIsNullOrEmpty(priceSettingdto.ReceiveMode) ? "WarehousingLogisticsPriceSettingDTO.ReceiveMode IS NULL" : "WarehousingLogisticsPriceSettingDTO.ReceiveMode =" + priceSettingdto.ReceiveMode.Id;
            // This is the only text dimension: NULL and '' are treated alike through ISNULL, and
            // single quotes are doubled, so O'Neil becomes 'O''Neil'.
            string customerPricePresetDimension = base.ObjIsNullOrEmpty(priceSettingdto.CustomerPricePresetDimension) ? "ISNULL(WarehousingLogisticsPriceSettingDTO.CustomerPricePresetDimension, '') = ''" : "WarehousingLogisticsPriceSettingDTO.CustomerPricePresetDimension = '" + Convert.ToString(priceSettingdto.CustomerPricePresetDimension).Replace("'", "''") + "'";
            // The conditions are joined to the base clause with AND; the line breaks and padding
            // only change the layout of the SQL text.
            sql = sql + " AND " + idInventoryClass + " \r\n" +
                                      "                                      AND " + idInventory + " \r\n" +
                                      "                                      AND " + idDepartment + " \r\n" +
                                      "                                      AND " + idPerson + " \r\n" +
                                      "                                      AND " + truckSource + " \r\n" +
                                      "                                      AND " + idCustomerClass + " \r\n" +
                                      "                                      AND " + idCustomer + " \r\n" +
                                      "                                      AND " + idCustomerDistrict + " \r\n" +
                                      "                                      AND " + receiveMode + " \r\n" +
                                      "                                      AND " + customerPricePresetDimension + " \r\n" +
                                      "                                      ";

            return sql;
        }

        public override void CheckForImport(WarehousingLogisticsPriceSettingDTO dto)
        {
            // Each coded column is checked together with the caption shown to the user for it.
            CheckDtoField(dto, "InventoryClass", "存货分类编码");
            CheckDtoField(dto, "Inventory", "存货编码");
            CheckDtoField(dto, "UnitName", "计量单位");
            CheckDtoField(dto, "Department", "部门编码");
            CheckDtoField(dto, "Person", "员工编码");
            CheckDtoField(dto, "Customer", "客户编码");
            CheckDtoField(dto, "CustomerClass", "客户分类编码");
            CheckDtoField(dto, "CustomerDistrict", "客户地区编码");
            // The inventory counts as entered if it resolved, or if the "fail_inventory" key shows
            // that a code was typed but could not be resolved.
            var flag_inventory = true;
            if ((dto.Inventory == null) && !dto.DynamicPropertyKeys.Contains("fail_inventory"))
            {
                flag_inventory = false;
            }

            // The unit counts as entered in the same way, using the "fail_unitname" key.
            var flag_unitname = true;
            if ((dto.Unit == null) && !dto.DynamicPropertyKeys.Contains("fail_unitname"))
            {
                flag_unitname = false;
            }
            // This catches a unit typed without any inventory code, even when neither of them
            // resolved.
            if (!flag_inventory && flag_unitname)
            {
                throw new BusinessException("存货编码为空时，不可录入计量单位");
            }
            if (dto.Inventory == null)
            {
                if (dto.Unit != null)//如果Item.Unit有值，Item.Inventory也必须有值
                {
                    throw new BusinessException("存货编码为空时，不可录入【计量单位】");
                }//如存货为空，则自由项不能录入
                // With no inventory, the import is refused if any free-item dimension configured
                // for this biz code is filled in the row's non-hidden fields.
                Dictionary<string, object> unHideField = GetDictionaryValue(dto);
                // The dimension rules are loaded only when the row has visible fields to check.
                if (unHideField.Count > 0)
                {
                    var list = (ServiceFactory.getService() as IPBCCommon)
                            .GetScoreMatchingRuleSettingDimensionLst(this.GetBizCode());
                    var invFreeItem = false;
                    foreach (var item in list)
                    {
                        var field = item.Field;
                        // The type is matched without regard to case, and the first filled free
                        // item is enough to refuse the row.
                        if (item.DataType.Equals("FreeItem", StringComparison.OrdinalIgnoreCase)
                             && !string.IsNullOrEmpty(GetFreeItemValue(unHideField, field)))
                        {
                            invFreeItem = true;
                            break;
                        }
                    }

                    if (invFreeItem)
                    {
                        throw new BusinessException("存货编码为空时，导入模板里【自由项】不可录入");
                    }
                }
            }

            if (dto.Inventory != null)
            {//校验存货的使用启用情况
                // Only inventories marked for piece-wage settlement may carry a price here.
                InventoryDTO inventoryDTO = GetAAData.GetInventoryDTO(dto.Inventory.ID);
                if (inventoryDTO != null)
                {
                    //增加提示信息
                    if (inventoryDTO.IsUseSettlePieceWage == false)
                    {
                        throw new BusinessException("存货 " + inventoryDTO.Name + " 不是【核算计件工资】的存货");
                    }
                    Dictionary<string, object> AAInvFreeItem = GetMustDictionaryValue(inventoryDTO);
                    // There are ten free-item slots, 0 to 9. A slot counts as enabled on the
                    // inventory only when its userfreeitem value is "1", and the message numbers
                    // slots from 1, so i = 2 reports free item 3.
                    for (int i = 0; i < 10; ++i)
                    {
                        string freeItemFieldName = "freeitem" + i.ToString();
                        string userFreeItemFieldName = "userfreeitem" + i.ToString();
                        if (!GetFreeItemValue(AAInvFreeItem, userFreeItemFieldName).Equals("1"))
                        {
                            Dictionary<string, object> freeItem = GetDictionaryValue(dto);
                            // A free-item value filled in the row for a slot the inventory has not
                            // enabled stops the import.
                            if (!string.IsNullOrEmpty(GetFreeItemValue(freeItem, freeItemFieldName)))
                            {
                                throw new BusinessException("存货" + inventoryDTO.Name + "未启用自由项" + (i + 1) + "，请删除自由项" + (i + 1) + "值后再导入！");
                            }
                        }
                    }
                }
            }

            if (dto.Customer != null)
            {
                // The customer is looked up again by ID so that its partner type can be checked.
                PartnerDTO partner = (ServiceFactory.getService() as IPartnerService).FindById(dto.Customer.ID);
                if (partner.PartnerType.Code != "01" && partner.PartnerType.Code != "02") //02-经销商；01-客户
                {
                    throw new BusinessException("客户" + partner.Code + "不是客户类型！");
                }
            }
        }

        protected override TableInfo AltertableInfo(ref TableInfo tableInfo)
        {
            // Makes no change of its own: it delegates to the base and returns the same table info
            // it was given.
            base.AltertableInfo(ref tableInfo);
            return tableInfo;
        }
        #endregion

    }
}
