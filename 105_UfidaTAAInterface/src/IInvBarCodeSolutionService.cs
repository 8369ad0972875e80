//------------------------------------------------------------------------------
//
// This file was created by Resource code generation tool.
//
// Changes to this file may cause incorrect behavior and will be lost if
// the code is regenerated.
//
// Generate DateTime: 2017/3/3 19:19:19

using System;
using System.Collections;
using Ufida.T.BAP.Base;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Domains;
using System.Collections.Generic;

namespace Ufida.T.AA.Interface
{
    /// <summary>
    /// 存货条码方案 BarCodeSolutionDTO 接口
    /// </summary>
    public interface IInvBarCodeSolutionService : IEntityService<BarCodeSolutionDTO>, IPrintCount<BarCodeSolutionDTO>, IEntityFindService<BarCodeSolutionDTO>
    {
        /// <summary>
        /// 在第一次加载前先计算条码的总长度
        /// </summary>
        int GetBarCodeFlagLength();
        /// <summary>
        /// 根据id获取枚举
        /// </summary>
        /// <param name="idEnumitem"></param>
        /// <returns></returns>
        EnumItem GetEnumItemById(object idEnumitem);
        /// <summary>
        /// 根据信息结构ID获取信息类型
        /// </summary>
        /// <param name="idInformation"></param>
        /// <returns></returns>
        BarCodeInformationDTO GetInformationByID(object idInformation);
        /// <summary>
        /// 根据存货ID去找当前应用的模队
        /// </summary>
        /// <param name="id"></param>
        /// <param name="isInvId"></param>
        /// <returns></returns>
        List<InvBarCodeInfo> GetBarCodeInfos(string id, bool isInvId);
        /// <summary>
        /// 获取所有的信息类型
        /// </summary>
        /// <returns></returns>
        IList GetAllInformations();
        /// <summary>
        /// 判断模队是否有
        /// </summary>
        /// <param name="dtos"></param>
        string CheckInformations(List<BarCodeSectionInfoDTO> dtos);

        /// <summary>
        /// 获取需要传输门店存库的信息
        /// </summary>
        /// <returns></returns>
        List<BarCodeInformationDTO> GetSyncCCInformations();
        /// <summary>
        /// 返回新零售是否开启
        /// </summary>
        /// <returns></returns>
        bool IsEnableBcNewRetail();
        /// <summary>
        /// 根据单条条码，ID等其他属性，解析字典
        /// </summary>
        /// <param name="barcode">条码</param>
        /// <param name="menuCode">菜单编码,若菜单编码为 ReceiveBill,CommonBillSolution则扫描条码解析时，会分割当前序列号信息类型信息</param>
        /// <param name="whereOqlDic">where条件，用于changeproperty,可能会为null,可能会影响解析结果，解析时会将影响到参照的，与当前菜单编码相关的行
        ///                           必须包含存货ID:InventoryId
        /// </param>
        /// <param name="idInventory">存货ID</param>
        /// <returns>返回解析出的遗死字典，无法解析则会返回空的Diction对象</returns>
        Dictionary<string, string> Parse(string barcode, string menuCode, Dictionary<string, string> whereOqlDic, string idInventory = "");
        /// <summary>
        /// 按通过当前应用的模队，解析记录条码，后期建议调整为按类型解析
        /// </summary>
        /// <param name="barcode"></param>
        /// <returns></returns>
        Dictionary<string, string> Parse(string barcode);
        /// <summary>
        /// 多条条码解析批量解析（下推使用） key 条码,value 条码解析出来的信息
        /// </summary>
        /// <param name="barcodeList"></param>
        /// <param name="menuCode"></param>
        /// <param name="whereOqlDic"></param>
        /// <returns></returns>
        Dictionary<string, Dictionary<string, string>> Parse(List<string> barcodeList, string menuCode, IList<Dictionary<string, string>> whereOqlDic);
        /// <summary>
        /// 多条条码解析批量解析，key 条码解析出来的信息，value 条码
        /// </summary>
        /// <param name="barcodeList"></param>
        /// <param name="menuCode"></param>
        /// <param name="whereOqlDic"></param>
        /// <returns></returns>
        Dictionary<string, Dictionary<string, string>> Parse2(List<string> barcodeList, string menuCode, Dictionary<string, string> whereOqlDic);
        /// <summary>
        /// 根据单条条码，解析字典
        /// </summary>
        /// <param name="barcode"></param>
        /// <returns></returns>
        Dictionary<string, string> ParseWithoutMenuCode(string barcode);
        /// <summary>
        /// 使用条码跟数据匹配，若有符合条件的，则返回对应行的位置索引，若没有匹配相应的数据则返回空List
        /// 
        /// </summary>
        /// <param name="detailDicList">明细字典序列索引</param>
        /// <returns>元素与明细一一对应，1.若没有匹配数据则元素为空，2.若有匹配数据则元素为匹配的行位置索引，3.若匹配的数据数量超过1，则取第一条数据</returns>
        List<string> BarCodeMatchWithoutMenucode(List<Dictionary<string, string>> detailDicList);
        /// <summary>
        /// 使用条码跟数据匹配，若有符合条件的，则返回对应行的位置索引，若没有匹配相应的数据则返回空List
        /// 
        /// </summary>
        /// <param name="detailDicList">明细字典序列索引</param>
        /// <param name="headDic">表头字典</param>
        /// <returns>元素与明细一一对应，1.若没有匹配数据则元素为空，2.若有匹配数据则元素为匹配的行位置索引，3.若匹配的数据数量超过1，则取第一条数据</returns>
        List<string> BarCodeMatch(List<Dictionary<string, string>> detailDicList, Dictionary<string, string> headDic, string menuCode);
        /// <summary>
        /// The id is untyped object, so callers may pass an int or a string key.
        /// </summary>
        BarCodeSolutionDTO FindById(object id);
        /// <summary>
        /// The where clause is OQL text passed through as given.
        /// </summary>
        IList FindList(string whereOql);
        /// <summary>
        /// 按通过当前应用的模队，解析记录条码，后期建议调整为按类型解析
        /// </summary>
        /// <param name="barcode"></param>
        /// <param name="menuCode"></param>
        /// <param name="SolutionID"></param>
        /// <returns></returns>
        Dictionary<string, string> ParseBarCodeForPrint(string barcode, string menuCode, string SolutionID);
        /// <summary>
        /// 获取当前方案条码的长度
        /// </summary>
        /// <returns></returns>
        int GetCurrentSignLength();
        /// <summary>
        /// 走存里面是否有数据
        /// </summary>
        /// <returns></returns>
        bool IsBarCodeSolutionHasAnyRecords();
    }
}
