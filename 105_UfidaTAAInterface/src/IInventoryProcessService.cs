//------------------------------------------------------------------------------
//
// This file was created by Resource code generation tool.
//
// Changes to this file may cause incorrect behavior and will be lost if
// the code is regenerated.
//
// Generate DateTime: 2017年3月24日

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
    ///  应用服务：实体服务业务接口
    /// </summary>
    public interface IInventoryProcessService : IEntityService<InventoryProcessDTO>, IPrintCount<InventoryProcessDTO>, IEntityFindService<InventoryProcessDTO>
    {
        /// <summary>
        /// 分页方法放这个接口了
        /// </summary>
        UFTable FindByPage(out Int32 totalCount, out Int32 totalPage, string wheresql, Int32 currentPageIndex, Int32 pageSize);

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="ProcessIds"></param>
        void Deletes(IList<Object> ProcessIds);

        /// <summary>
        /// 单个删除
        /// </summary>
        /// <param name="ProcessDTOs"></param>
        void DeletePatch(IList ProcessDTOs);

        /// <summary>
        /// 引用判断
        /// </summary>
        bool IsCited(ProcessDTO dto);

        /// <summary>
        /// 获取IList
        /// </summary>
        IList FindList(string whereOql);

        /// <summary>
        /// 分页查询，注意UFTable的支持类型
        /// </summary>
        UFTable FindTable(string whereOql);

        /// <summary>
        /// 获取分页中的字段
        /// </summary>
        UFTable FindPage(out Int32 totalCount, out Int32 totalPage, string whereOql, Int32 currentPage, Int32 pageSize);

        /// <summary>
        /// 获取分页中的字段
        /// </summary>
        UFTable FindFieldPage(out Int32 totalCount, out Int32 totalPage, string selectFields, string whereOql, Int32 currentPage, Int32 pageSize);

        /// <summary>
        /// 验证重复项，并把重复的项返回
        /// 当同分类和名称相同时认为是重复项
        /// </summary>
        /// <param name="sysId">系统ID</param>
        /// <param name="name">名称，类型</param>
        /// <param name="list">所有记录对应的DTO集合</param>
        /// <param name="porpertyValidate">要验证的属性名称，多个“，”分割，其中最后一个要验证的属性名称放进去的一定是下拉项对应的(不包含名称和分类)</param>
        /// <param name="porpertyNotice">错误提示信息对应的属性名称，多个“，”分割的</param>
        /// <param name="splitChar">porpertyValidate 、 porpertyNotice 分隔符，默认为“，”</param>
        void ValidateRepeatItemsWithException(string sysId, string name, IList<EAP.Domains.DTO> list, string porpertyValidate, string porpertyNotice, char splitChar = ',');

        /// <summary>
        /// 验证重复项，并把重复的项返回
        /// 当同分类和名称相同时认为是重复项
        /// </summary>
        /// <param name="list">所有记录对应的DTO集合</param>
        /// <param name="porpertyValidate">要验证的属性名称，多个“，”分割，其中最后一个要验证的属性名称放进去的一定是下拉项对应的(不包含名称和分类)</param>
        /// <param name="porpertyNotice">错误提示信息对应的属性名称，多个“，”分割的</param>
        /// <param name="splitChar">porpertyValidate 、 porpertyNotice 分隔符，默认为“，”</param>
        void ValidateRepeatItemsWithException(IList<EAP.Domains.DTO> list, string porpertyValidate, string porpertyNotice, char splitChar = ',');

        /// <summary>
        /// 验证重复项，并把重复的项返回
        /// 当同分类和名称相同时认为是重复项
        /// </summary>
        /// <param name="list">所有记录对应的DTO集合</param>
        /// <param name="porpertyValidate">要验证的属性名称，多个“，”分割，其中最后一个要验证的属性名称放进去的一定是下拉项对应的(不包含名称和分类)</param>
        /// <param name="porpertyNotice">错误提示信息对应的属性名称，多个“，”分割的</param>
        /// <param name="splitChar">porpertyValidate 、 porpertyNotice 分隔符，默认为“，”</param>
        Dictionary<string, IList<string>> ValidateRepeatItems(IList<EAP.Domains.DTO> list, string porpertyValidate, string porpertyNotice, char splitChar = ',');



        /// <summary>
        /// The dictionaries map temp tables, fields and column transfers for a column import.
        /// isOverRecords, isClear and isImportStopped change how existing and stopped records are
        /// handled.
        /// </summary>
        void CreateForColumnImport(Dictionary<string, string> tempTableName, Dictionary<string, Dictionary<string, object>> tempFieldDic, Dictionary<string, string> transferFields, bool isOverRecords, bool isClear, bool isImportStopped);

        /// <summary>
        /// 工序参数APP的参数
        /// </summary>
        /// <returns></returns>
        InventoryProcessUpdateParamsDTO GetProcessUpdateParams();
    }
}
