/*
 * Service contract for store inventory prices, typed to StoreInventoryPriceDTO. Beyond the generic
 * entity, print-count and find services, it adds update parameters, layout-dimension changes, raw
 * SQL execution and counting, barcode and inventory lookups, and formula evaluation.
 */
using System.Collections.Generic;
using Ufida.T.BAP.Base;
using Ufida.T.AA.DTO.PriceStrategy;
using System.Data;

namespace Ufida.T.AA.Interface.PriceStrategy
{
    /// <summary>
    /// ② 业务接口，完成对数据的基本操作
    /// </summary>
    public interface IStoreInventoryPrice : IEntityService<StoreInventoryPriceDTO>,
                                                   IPrintCount<StoreInventoryPriceDTO>,
                                                   IEntityFindService<StoreInventoryPriceDTO>
    {
        StoreInventoryPriceUpdateParamsDTO GetPriceUpdateParams();

        /// <summary>
        /// 行列布局方式改变之后需要修改显示界面布局和影响中的维度
        /// </summary>
        void ModifyDimension(string typeValue);

        /// <summary>
        /// Takes complete SQL text rather than a DTO or OQL filter, and returns an int.
        /// </summary>
        int OperateStoreInventoryPriceSql(string exeSql);

        int GetStoreInventoryDataCount(string getDataSql);

        object GetCurrentStorePropertyDimension();

        DataTable getCurrentPrice(string idInventory, string idUnit);

        List<string> getBarCodeByInventoryID(string idInventory);

        /// <summary>
        /// Single-barcode form of getBarCodeByInventoryID, narrowed by unit.
        /// </summary>
        string GetBarCodeByInventoryIDAndUnitID(string idInventory, string unitID);

        /// <summary>
        /// Goes the other way from the barcode lookups, taking a barcode and returning inventory
        /// IDs as a DataTable.
        /// </summary>
        DataTable getInventoryIDByBarCode(string barCode);

        string getCurrentDimension();
        /// <summary>
        /// Evaluates a formula against a generic DTO. The nullable result lets callers tell no
        /// value apart from zero.
        /// </summary>
        decimal? GetValueFromFormula(string formula, EAP.Domains.DTO priceDto);

        void ModifyBarcodeSearchControlByDimension(string typeValue);

        DataTable FindAllStoreInventoryPriceList(string whereOql);
    }
}
