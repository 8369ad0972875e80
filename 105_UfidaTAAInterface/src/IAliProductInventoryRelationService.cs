/*
 * Declares the service for relations between Ali products and inventory. It extends the generic
 * entity, print-count and find contracts with custom members. Callers filter with where-clause
 * strings: FindList returns an untyped IList and FindTable returns a UFTable. Inventory is
 * resolved from a product id plus a SKU code. Relations are created one at a time through the base
 * service or in batches, and converted lists are read page by page.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.MB.DTO;

namespace Ufida.T.AA.Interface
{
    /// <summary>
    /// Interface IAliProductInventoryRelationService.
    /// </summary>
    public interface IAliProductInventoryRelationService : IEntityService<AliProductInventoryRelationDTO>,
                                                                           IPrintCount<AliProductInventoryRelationDTO>,
                                                                           IEntityFindService<AliProductInventoryRelationDTO>
    {
        #region 基本接口

        //创建

        //修改

        //删除

        //查询

        #endregion

        #region 自定义接口

        //自定义接口
        IList FindList(string whereOql);

        UFTable FindTable(string whereOql);

        /// <summary>
        /// Needs both the product id and the SKU code, and returns only the inventory id as a
        /// string; use GetInventoryInfo when the full row data is needed as a DataTable.
        /// </summary>
        string GetInventoryId(string productId, string skucode);

        DataTable GetInventoryInfo(string productId, string skucode);
        //根据规格代码查找自由项值
        DataTable GetFreeItemInfos(string idInventory, string productSkuCode);
        /// <summary>
        /// 根据存货匹配表的自由项目标档案Id获取自由项字符串的
        /// </summary>
        /// <param name="ID">存货匹配表Id</param>
        /// <returns></returns>
        string GetFreeItemStringByInventoryToDstCodeID(object ID);
        /// <summary>
        /// 根据存货匹配表的自由项目标档案Id获取自由项字符串的
        /// </summary>
        /// <param name="IDs">存货匹配表Ids</param>
        /// <returns></returns>
        Dictionary<string, string> GetFreeItemStringByInventoryToDstCodeIDList(List<string> IDs);

        /// <summary>
        /// Both batch-create members take the same list type and return nothing, so the result
        /// gives no count of rows written.
        /// </summary>
        void BatchCreateAliProductInventoryRelationDTO(List<AliProductInventoryRelationDTO> list);
        void BulkBatchCreateAliProductInventoryRelationDTO(List<AliProductInventoryRelationDTO> list);
        /// <summary>
        /// startPage and pageSize pick the page; eshopID is object-typed, and param carries extra
        /// named values for the query.
        /// </summary>
        List<AliProductInventoryRelationDTO> GetConvertedProductList(object eshopID, int startPage, int pageSize, Dictionary<string, object> param);

        //根据账户信息表的sysID和name获取value
        string GetAccInformationValue(string sysID, string name);

        //根据DTO名字和ID清除缓存
        void ClearCacheById(string DtoName, string dtoID);


        //获取已转换订单列表
        List<AliProductInventoryRelationDTO> GetConvertedLSTProductList(object eshopID, int startPage, int pageSize);

        //自动匹配
        void MatchProductService();

        string GetSyncedFileCloudFullNameByOrgID(string orgid);

        /// <summary>
        /// Values come back as strings keyed by string, so callers must parse any numbers they
        /// need.
        /// </summary>
        Dictionary<string, string> GetAliTotalCount();

        /// <summary>
        /// Returns text rather than a bool, so callers inspect the string before they run matching.
        /// </summary>
        string BeforeMatchCheck();

        //按选定店铺调取匹配总数
        Dictionary<string, string> GetMtTotalCountByStore(string whereSql);
        #endregion
    }
}
