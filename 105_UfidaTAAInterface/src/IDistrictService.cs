//------------------------------------------------------------------------------
//
// This file was created by Resource code generation tool.
//
// Changes to this file may cause incorrect behavior and will be lost if
// the code is regenerated.
//
// Generate DateTime: 2016/11/22 14:01:28

using System;
using System.Collections;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.MessageCenter.DTO;
using Ufida.T.EAP.MessageCenter.Domain;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Domains;

namespace Ufida.T.AA.Interface
{
    /// <summary>
    ///  行政区域定义
    /// </summary>
    public interface IDistrictService :  IEntityService<DistrictDTO>, IPrintCount <DistrictDTO>, IEntityFindService<DistrictDTO>
    {
        /// <summary>
        ///  根据行政区域编码获取行政区域
        /// </summary>
        DistrictDTO FindByDistrictID(string districtID);
        
        /// <summary>
        /// 根据父ID获取列表
        /// </summary>
        IList FindByParentID(string parentID);
        
        /// <summary>
        ///  行政区域分页方法
        /// </summary>
        /// <param name="totalCount"></param>
        /// <param name="totalPage"></param>
        /// <param name="wheresql"></param>
        /// <param name="currentPageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        UFTable FindByPage(out Int32 totalCount, out Int32 totalPage, string wheresql, Int32 currentPageIndex, Int32 pageSize);

        /// <summary>
        /// Batch delete that takes a list of DTOs, not ids, unlike the Deletes methods in other
        /// services.
        /// </summary>
        void DeletePatch(IList districtDTOs);

        /// <summary>
        /// Batch version of StopUsed; takes the same untyped IList of district DTOs as DeletePatch.
        /// </summary>
        void PatchStopUsed(IList districtDTOs);

        /// <summary>
        ///  停用
        /// </summary>
        void StopUsed(DistrictDTO districtDTO);

        /// <summary>
        ///  获取列表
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
        /// 根据最深层的区域编码得到相应的省市区三级名称, length为区域代码限制长度
        /// </summary>
        RegionDTO GetRegionDTOByCode(string code, int Depth);

        /// <summary>
        /// 根据最深层的区域名称得到相应的省市区三级名称, length为区域名称限制长度
        /// </summary>
        RegionDTO GetRegionDTOByName(string name, int Depth);
    }
}
