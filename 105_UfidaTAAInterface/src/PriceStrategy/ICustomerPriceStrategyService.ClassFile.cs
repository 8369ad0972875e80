using System.Collections.Generic;
using Ufida.T.AA.DTO.PriceStrategy;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Domains;

namespace Ufida.T.AA.Interface.PriceStrategy
{
    /// <summary>
    /// ICustomerPriceStrategyService 接口定义
    /// </summary>
    public interface ICustomerPriceStrategyService : IEntityService<CustomerInventoryPriceDTO>, IPrintCount<CustomerInventoryPriceDTO>, IEntityFindService<CustomerInventoryPriceDTO>
    {
        /// <summary>
        /// Reads the price update settings.
        /// </summary>
        CustomerPriceUpdateParamsDTO GetPriceUpdateParams();

        /// <summary>
        /// A price is identified by customer, inventory and unit together.
        /// </summary>
        CustomerInventoryPriceDTO FindCustomerInventoryPrice(object idCustomer, object idInventory, object idUnit);

        /// <summary>
        /// 创建客户存货价格
        /// </summary>
        /// <param name="dto">保存数据</param>
        void CreateCustomerInventoryPrice(CustomerInventoryPriceDTO dto);

        /// <summary>
        /// 更新客户存货价格
        /// </summary>
        /// <param name="dto">保存数据</param>
        void UpdateCustomerInventoryPrice(CustomerInventoryPriceDTO dto);

        /// <summary>
        /// 导入客户存货数据
        /// </summary>
        /// <param name="insertSql">插入数据sql语句</param>
        /// <returns>导入数据条数</returns>
        int ImportData(string insertSql);

        /// <summary>
        /// 获取客户存货从客户存货业务参照返回数据
        /// </summary>
        /// <param name="getDataSql">查询数据sql语句</param>
        /// <returns>客户存货从客户存货业务参照返回数据</returns>
        int GetCustomerInventoryData(string getDataSql);

        /// <summary>
        /// 获取客户存货从客户存货业务参照返回数据条数
        /// </summary>
        /// <param name="getDataSql">查询数据sql语句</param>
        /// <returns>客户存货从客户存货业务参照返回数据条数</returns>
        int GetCustomerInventoryDataCount(string getDataSql);

        /// <summary>
        /// 获取客户存货多个代码导入导出次数
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <param name="userID">用户ID</param>
        /// <param name="onceData">每次拿到的数据条数</param>
        /// <returns>导出次数</returns>
        int GetCustomerInventoryExportTimes(string condition, string userID, int onceData);

        /// <summary>
        /// 获取客户存货从客户存货业务参照返回数据(条数限制版)
        /// </summary>
        /// <param name="selectedFields">查询字段</param>
        /// <param name="sql">查询数据sql语句</param>
        /// <param name="times">返回数据次数</param>
        /// <param name="userID">用户ID</param>
        /// <param name="onceData">每次拿到的数据条数</param>
        /// <returns>客户存货从客户存货业务参照返回数据</returns>
        System.Collections.IList FindSeprateList(string selectedFields, string sql, int times, string userID, int onceData);
        
        /// <summary>
        /// Runs the given SQL to create a temp table; call it before CreateForImport reads from
        /// that table.
        /// </summary>
        void createtempTable(string exeSql);

        /// <summary>
        /// Imports the rows from the temp tables; the flags choose whether existing records are
        /// overwritten, whether data is cleared, and whether stopped items are imported.
        /// </summary>
        void CreateForImport(Dictionary<string, string> tempTableName, Dictionary<string, Dictionary<string, object>> tempFieldDic, Dictionary<string, string> transferFields, bool isOverRecords, bool isClear, bool isImportStopped);

        /// <summary>
        /// 根据ID列表得到客户价格
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        List<Ufida.T.EAP.Domains.DTO> GetCustomerPriceForB2B(List<string> ids, int dimension);
        /// <summary>
        /// Like GetCustomerPriceForB2B, but returns the prices for all units.
        /// </summary>
        List<Ufida.T.EAP.Domains.DTO> GetCustomerPriceForB2BforAllUnit(List<string> ids, int dimension);

        /// <summary>
        /// Returns the current dimension of the inventory property as an object.
        /// </summary>
        object GetCurrentInventoryPropertyDimension();
        /// <summary>
        /// 价维度修改
        /// </summary>
        /// <param name="typeValue">是否互斥</param>
        void ModifyDimension(int typeValue);

        /// <summary>
        /// Returns the current dimension as a string.
        /// </summary>
        string getCurrentDimension();

        #region 供WMS调用

        /// <summary>
        /// 查询（拿数据用）
        /// </summary>
        /// <param name="whereOql"></param>
        /// <returns></returns>
        UFTable FindTable(string selectedFields,string whereOql,Ufida.T.EAP.Domains.DTO dto);
        #endregion
    }
}
