/*
 * Batch-entry page for warehousing-logistics wage prices, built on the generic price-setting batch
 * controller. It adds this page's client script and narrows the inventory filter so that only
 * stock flagged for piece-wage settlement can be picked. The base class runs first in each
 * override, so the filter controls already exist when the extra condition is applied.
 */
using System;
using Ufida.T.BAP.Web.Base;
using Ufida.T.PBC.UIP;
using Ufida.T.WL.Interface;
using Ufida.T.BAP.Web.Base.Attribute;
using Ufida.T.WL.DTO;
using Ufida.T.FW.Query.FilterControls;
using Ufida.T.EAP.WebControls;

namespace Ufida.T.WL.UIP
{
    /// <summary>
    /// 仓储物流工价设置批量录入
    /// </summary>
    [ClientObject("Ufida.T.WL.Client.WarehousingLogisticsPriceSettingBatchInsert")]
    public class WarehousingLogisticsPriceSettingBatchInsertController
        : PriceSettingBatchInsertController<IWarehousingLogisticsPriceSetting, WarehousingLogisticsPriceSettingDTO, WarehousingLogisticsPriceSettingWeiDuList>
    {
        /// <summary>
        /// 导入js
        /// </summary>
        protected override void ImportJsFile()
        {
            base.ImportJsFile();
            // The page script is added after the base scripts.
            AddJsFile("FI/WL/WarehousingLogisticsPriceSetting/JS/WarehousingLogisticsPriceSettingBatchInsert.js");

        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        protected override void InitControl()
        {
            base.InitControl();
            //存货编码只能选择结算计件工资的存货
            if (base.SearchManager.SearchControl.FilterControls["WarehousingLogisticsPriceSettingDTO.IdInventory"].SearcherControl1 is MultiRefTextBox)
            {
                MultiRefTextBox inventoryCtl = base.SearchManager.SearchControl.FilterControls["WarehousingLogisticsPriceSettingDTO.IdInventory"].SearcherControl1 as MultiRefTextBox;                
                //增加存货编码参照条件
                string refCondition = " " + "InventoryDTO.IsUseSettlePieceWage" + "=1 ";
                string where = inventoryCtl.DropDownWhere;
                if (string.IsNullOrEmpty(where) || where.Trim() == "")
                {
                    where = refCondition;
                }
                else
                {
                    where += " AND " + refCondition;
                }
                // DropDownWhere and RefWhere are both updated, so the quick drop-down and the full
                // reference dialog apply the same restriction.
                inventoryCtl.DropDownWhere = where;
                where = inventoryCtl.RefWhere;
                if (string.IsNullOrEmpty(where) || where.Trim() == "")
                {
                    where = refCondition;
                }
                else
                {
                    where += " AND " + refCondition;
                }
                inventoryCtl.RefWhere = where;
            }
        }
    }
}
