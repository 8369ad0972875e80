/*
 * Declares the allow-limit-sale document service. It adds header create and update to the generic
 * entity contracts, plus checks scoped to a customer id over inventory ids.
 */
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;

namespace Ufida.T.AA.Interface
{
    /// <summary>
    /// Interface IAllowLimitSaleService.
    /// </summary>
    public interface IAllowLimitSaleService : IEntityService<AllowLimitSaleDTO>,
                                                                           IPrintCount<AllowLimitSaleDTO>,
                                                                           IEntityFindService<AllowLimitSaleDTO>
    {
        #region 自定义接口
        /// <summary>
        /// 创建限价管理单
        /// </summary>
        /// <param name="dto"></param>
        void CreateAllowLimitSale(AllowLimitSaleDTO dto);

        /// <summary>
        /// 修改限价管理单
        /// </summary>
        /// <param name="dto"></param>
        void UpdateAllowLimitSale(AllowLimitSaleDTO dto);
        /// <summary>
        /// Takes the dimension as an int and returns only a yes/no answer for it.
        /// </summary>
        bool IsMutualDimension(int currentDimension);
        string GetInventoryIDsSqlByCustomerID(string customerID);
        /// <summary>
        /// inventoryIds arrives as a single string holding the ids, and the answer is a
        /// string-keyed map of bool flags rather than one result.
        /// </summary>
        Dictionary<string, bool> IsInventorysAllowLimitSaleEnable(string customerId,string inventoryIds);
        bool IsCustomerHasSetLimitSale(string customerID);
        #endregion
    }
}
