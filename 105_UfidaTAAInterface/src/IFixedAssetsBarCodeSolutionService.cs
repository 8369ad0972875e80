//------------------------------------------------------------------------------
//
// This file was created by Resource code generation tool.
//
// Changes to this file may cause incorrect behavior and will be lost if
// the code is regenerated.
//
// Generate DateTime: 2017/6/17 17:45:09

using System;
using System.Collections;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.MessageCenter.DTO;
using Ufida.T.EAP.MessageCenter.Domain;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Domains;
using System.Collections.Generic;

namespace Ufida.T.AA.Interface
{
    /// <summary>
    /// 固定资产扫描解析 FixedAssetsBarCodeSolutionDTO 接口
    /// </summary>
    public interface IFixedAssetsBarCodeSolutionService : IEntityService<FixedAssetsBarCodeSolutionDTO>, IPrintCount<FixedAssetsBarCodeSolutionDTO>, IEntityFindService<FixedAssetsBarCodeSolutionDTO>
    {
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
        string GetCode(string idInformation);
        /// <summary>
        /// 根据单条条码，解析字典
        /// </summary>
        /// <param name="barcode"></param>
        /// <returns></returns>
        Dictionary<string, string> Parse(string barcode, string menucode);
        /// <summary>
        /// 使用条码跟数据匹配，若有符合条件的，则返回对应行的位置索引，若没有匹配相应的数据则返回空List
        /// </summary>
        /// <param name="detailDicList">明细字典序列索引</param>
        /// <param name="headDic">表头字典</param>
        /// <param name="menuCode">菜单编码</param>
        /// <returns>元素与明细一一对应，1.若没有匹配数据则元素为空，2.若有匹配数据则元素为匹配的行位置索引，3.若匹配的数据数量超过1，则取第一条数据</returns>
        List<string> BarCodeMatch(List<Dictionary<string, string>> detailDicList, Dictionary<string, string> headDic, string menuCode);
        /// <summary>
        /// The id is untyped object, matching GetEnumItemById in this interface.
        /// </summary>
        FixedAssetsBarCodeSolutionDTO FindById(object id);
        
        /// <summary>
        /// The where clause is OQL text passed through as given.
        /// </summary>
        IList FindList(string whereOql);
    }
}
