//------------------------------------------------------------------------------
//
// This file was created by Resource code generation tool.
//
// Changes to this file may cause incorrect behavior and will be lost if
// the code is regenerated.
//
// Generate DateTime: 2017/7/12 14:59:27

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
    /// 存货分类
    /// </summary>
    public interface IInventoryClassService : IEntityService<InventoryClassDTO>, IPrintCount<InventoryClassDTO>, IEntityFindService<InventoryClassDTO>
    {
        /// <summary>
        /// 存货分类
        /// </summary>
        /// <returns></returns>
        InventoryClassDTO GetInstance(Object parentId);
        /// <summary>
        /// 存货分类Insert
        /// </summary>
        /// <param name="inventoryClassDTO"></param>
        void Create(InventoryClassDTO inventoryClassDTO);

        /// <summary>
        /// 存货分类导入Insert
        /// </summary>
        /// <param name="inventoryClassDTO"></param>
        void CreateForImport(InventoryClassDTO inventoryClassDTO);
        /// <summary>
        /// 重新生成分类Ext字段
        /// </summary>
        void ReGenerateExt();

        /// <summary>
        /// 存货分类Update
        /// </summary>
        /// <param name="inventoryClassDTO"></param>
        void Update(InventoryClassDTO inventoryClassDTO);

        /// <summary>
        /// 存货分类Delete
        /// </summary>
        /// <param name="inventoryClassDTO"></param>
        void Delete(InventoryClassDTO inventoryClassDTO);

        //获取IList
        IList FindList(string whereOql);

        /// <summary>
        /// 获取分页中的字段
        /// </summary>
        UFTable FindTable(string whereOql);
        /// <summary>
        /// Overload that also takes the fields to select.
        /// </summary>
        UFTable FindTable(string selectFields, string whereOql);

        /// <summary>
        /// totalCount and totalPage are always assigned because they are out parameters, even when
        /// the page is empty.
        /// </summary>
        UFTable FindPage(out Int32 totalCount, out Int32 totalPage, string whereOql, Int32 currentPage, Int32 pageSize);

        //根据id查询实体  
        InventoryClassDTO FindById(object id);
        //根据whereOql查询，返回结果集的第一个记录，totalCount返回前几条符合条件的记录数（找不到则返回null，totalCount返回0）
        InventoryClassDTO FindFirst(out Int32 totalCount, InventoryClassDTO dto, string whereOql, int standandLevel);

        /// <summary>
        /// Same contract as FindFirst, but returns the last record that matches.
        /// </summary>
        InventoryClassDTO FindLast(out Int32 totalCount, InventoryClassDTO dto, string whereOql, int standandLevel);

        /// <summary>
        /// Moves from dto to the next record; currentIndex gives its position, and totalCount works
        /// as in FindFirst.
        /// </summary>
        InventoryClassDTO FindNext(out Int32 totalCount, InventoryClassDTO dto, out int currentIndex, string whereOql, int standandLevel);

        /// <summary>
        /// Mirror of FindNext in the opposite direction.
        /// </summary>
        InventoryClassDTO FindPrevious(out Int32 totalCount, InventoryClassDTO dto, out int currentIndex, string whereOql, int standandLevel);

        /// <summary>
        /// 根据当前登录用户获取其市场组织
        /// </summary>
        MarketingOrganDTO GetMarketByCurrentLogInUser();

        /// <summary>
        /// The hasParent flag changes the where clause that is built for the class reference.
        /// </summary>
        string GetInventoryClassRefWhere(bool hasParent);

        /// <summary>
        /// The id is a string; returns whether the current user is authorised for that class.
        /// </summary>
        bool HasAuthoritedForId(string id);
        /// <summary>
        /// 获取分类树形深度列表
        /// </summary>
        /// <returns></returns>
        List<string> GetInventoryClassDepthList();

        /// <summary>
        /// Export form of FindList, taking the same where clause.
        /// </summary>
        IList FindExportList(string whereOql);
    }
}
