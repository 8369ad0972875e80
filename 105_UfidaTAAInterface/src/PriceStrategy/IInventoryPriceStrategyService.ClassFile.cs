/*
 * Inventory price strategy contract on the shared interfaces. It covers batch price changes and
 * their paged lookup by condition or inventory class, plus formula evaluation against a price DTO
 * and ordering SQL for a menu. It also covers temp-table imports in row and column forms with
 * error reporting, B2B price lists, JSON building, and raw SQL read and update. The last group
 * fetches the data that needs price sync. Several members take or return raw SQL and untyped
 * collections, so callers carry the burden of the types.
 */
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.AA.DTO.PriceStrategy;
using Ufida.T.BAP.Base;
using System;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Domains;
using System.Collections;
using System.Data;

namespace Ufida.T.AA.Interface.PriceStrategy
{

	/// <summary>
	/// IInventoryPriceStrategyService 接口定义
	/// </summary>
    public interface IInventoryPriceStrategyService
        : IEntityService<InventoryPriceDTO>,
        IPrintCount<InventoryPriceDTO>,
        IEntityFindService<InventoryPriceDTO>
    {
        /// <summary>
        /// 描述：批量修改调价单
        /// </summary>
        void Update(InventoryPriceStrategyDTO inventoryPriceStrategyDTO);

        /// <summary>
        /// 描述：修改调价单，获取分页
        /// </summary>
        /// <param name="totalCount">总记录数</param>
        /// <param name="totalPage">总页数</param>
        /// <param name="whereOql">查询条件</param>
        /// <param name="currentPage">当前页</param>
        /// <param name="pageSize">每页大小</param>
        /// <returns>InventoryPriceStrategyDTO</returns>
        InventoryPriceStrategyDTO FindPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize);

        /// <summary>
        /// 描述：根据存货分类在修改规则中查找分页
        /// </summary>
        /// <param name="inventoryClassDTO">存货分类</param>
        /// <param name="totalCount">总记录数</param>
        /// <param name="totalPage">总页数</param>
        /// <param name="currentPage">当前页</param>
        /// <param name="pageSize">每页大小</param>
        /// <returns>InventoryPriceStrategyDTO</returns>
        InventoryPriceStrategyDTO FindByInventoryClass(
            InventoryClassDTO inventoryClassDTO,
            out int totalCount,
            out int totalPage,
            int currentPage,
            int pageSize);

        /// <summary>
        /// 描述：得到InventoryPriceUpdateParamsDto
        /// </summary>
        /// <returns>InventoryPriceUpdateParamsDto</returns>
        InventoryPriceUpdateParamsDTO GetPriceUpdateParams();

        /// <summary>
        /// 描述：解析计算公式
        /// </summary>
        /// <param name="formula">公式</param>
        /// <param name="priceDto">得到从数据的DTO对象</param>
        /// <returns>结果值</returns>
        decimal? GetValueFromFormula(string formula, Ufida.T.EAP.Domains.DTO priceDto);

        /// <summary>
        /// 描述：动态价格表“产品选择”界面排序规则
        /// </summary>
        /// <param name="menuCode">菜单号</param>
        /// <param name="isHasTax">含税或无税</param>
        string GetOrderSql(string menuCode, bool isHasTax);

        /// <summary>
        /// Takes raw SQL text to create a temporary table; the import methods below identify their
        /// source by temp table names.
        /// </summary>
        void createtempTable(string exeSql);

        /// <summary>
        /// tempTableName and tempFieldDic describe the source, and transferFields is a
        /// string-to-string field map. The three flags are overwrite, clear and stopped-record
        /// import.
        /// </summary>
        void CreateForImport(Dictionary<string, string> tempTableName, Dictionary<string, Dictionary<string, object>> tempFieldDic, Dictionary<string, string> transferFields, bool isOverRecords, bool isClear, bool isImportStopped);

        /// <summary>
        /// Takes the same arguments as CreateForImport.
        /// </summary>
        void CreateForColumnImport(Dictionary<string, string> tempTableName, Dictionary<string, Dictionary<string, object>> tempFieldDic, Dictionary<string, string> transferFields,
    bool isOverRecords, bool isClear, bool isImportStopped);

        //获取导入报错数据
        DataTable ImportInventoryPriceNumeric(List<string> idS, int importType, bool isInsertTable);

        /// <summary>
        /// Takes no filter, so it returns the whole price list as a DataTable.
        /// </summary>
        DataTable FindAllInventoryPriceList();
        /// <summary>
        /// Takes id strings and returns base DTO objects rather than InventoryPriceDTO.
        /// </summary>
        List<Ufida.T.EAP.Domains.DTO> GetInventoryPriceForB2BforAllUnit(List<string> listIds);

        /// <summary>
        /// Builds a JSON string from a list of InventoryPriceDTO together with a DataTable.
        /// </summary>
        string GetInventoryPrice3LevelPriceJson(List<InventoryPriceDTO> list, System.Data.DataTable datatable);

        /// <summary>
        /// Runs caller-supplied SQL text and returns the result rows as a DataTable.
        /// </summary>
        DataTable GetSQlSearchResult(string sql);

        /// <summary>
        /// Runs caller-supplied SQL text and returns an int.
        /// </summary>
        int ExcuteUpdateSql(string sql);
        /// <summary>
        /// 获取当前需要同步价格的数据，用于组织发布权限改变  划分存货区间价格使用
        /// </summary>
        /// <returns></returns>
        DataTable GetSyncPriceDataTable();

        /// <summary>
        /// maxValue is typed as Object, and the result is an untyped IList that callers cast.
        /// </summary>
        IList GetAllNeedSyncInventoryPrice(Object maxValue);
    }
}
