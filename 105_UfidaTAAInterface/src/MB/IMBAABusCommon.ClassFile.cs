/*
 * Shared helpers for the MB callers. They return the latest sale and purchase prices as strings
 * rounded to a given digit count, and clean a search key. They build an inventory search
 * condition, list free items and units per inventory id, and answer a partner-class flag.
 */
using System.Collections.Generic;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Data;
using Ufida.T.AA.DTO.MB;
using Ufida.T.BAP.Base;
using Ufida.T.MB.DTO;
using Ufida.T.SCM.DTO;

namespace Ufida.T.AA.Interface.MB
{
    /// <summary>
    /// IMBAABusCommon 接口定义
    /// </summary>
    public interface IMBAABusCommon
    {
        //获取存货最新的价格信息
        string GetInventoryLastestSalePrice(string inventoryID, string unitID, int priceDigits);

        //获取存货最新的入库价格
        string GetInventoryLastestPPrice(string inventoryID, string unitID, int priceDigits);

        //获取传入的关键字是否有非法字符，无则返回加上%的字符串
        string GetSearchKey(string key);

        /// <summary>
        /// 获取存货查询的条件
        /// </summary>
        
        /// <param name="searcheType">
        /// searcheType为0时代表搜索关键字为InventoryDTO的code，name，shortName
        /// searcheType为1时代表搜索关键字为barCodeDTO的code
        /// searcheType为2时代表包含存货编码，名称，助记码，条码和自由项的内容
        /// </param>
        /// <param name="keyWord">查询关键字</param>
        /// <param name="aliasInventory">存货SQl别名</param>
        /// <param name="aliasBarCode">条码表sql关键字</param>
        /// <returns>存货的查询条件</returns>
        string GetInventorySearchSql(int searcheType, 
                                                         string keyWord,
                                                         string aliasInventory = "InventoryDTO",
                                                         string aliasBarCode = "inventoryBarCode" );

        //得到某存货ID的自由项集合，接口调用
        List<FreeItemEntity> GetFreeItemsByInventoryID(string inventoryID);

        /// <summary>
        /// Returns a list of string lists, one inner list per entry; the signature does not name
        /// the positions within each inner list.
        /// </summary>
        List<List<string>> GetUnitList(string inventoryID);

        /// <summary>
        /// Takes no arguments, so the answer comes only from state outside the call.
        /// </summary>
        bool IsPartnerClass();

    }
}
