//------------------------------------------------------------------------------
//
// This file was created by Resource code generation tool.
//
// Changes to this file may cause incorrect behavior and will be lost if
// the code is regenerated.
//
// Generate DateTime: 2017/6/17 12:39:59

using System;
using System.Collections;
using System.Collections.Generic;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.MessageCenter.DTO;
using Ufida.T.EAP.MessageCenter.Domain;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Domains;


namespace Ufida.T.AA.Interface
{
    /// <summary>
    ///  应用服务：实体服务业务接口
    /// </summary>
    public interface IInspectPlanService : IVoucherService<InspectPlanDTO>, IEntityService<InspectPlanDTO>, IPrintCount<InspectPlanDTO>, IEntityFindService<InspectPlanDTO>, IVoucherFindService<InspectPlanDTO>
    {
        /// <summary>
        /// Returns the end node for the given node value, both as strings.
        /// </summary>
        string GetEndNode(string NodeValue);

        /// <summary>
        /// 同一块名称是否从数据库中重复
        /// </summary>
        /// <param name="projectDTO"></param>
        /// <param name="status">0：表示新增.
        /// 1：表示修改</param>
        /// <returns></returns>
        bool IsNameExisted(InspectPlanDTO projectDTO, int status);

        /// <summary>
        /// 获取IList的导出数据
        /// 1、解析whereOql中的菜单编码，
        /// 2、根据菜单编码找菜单对应在的类型XType
        /// 3、获取导出IList
        /// </summary>
        /// <param name="whereOql"></param>
        /// <returns></returns>
        IList FindExportList(Dictionary<string, object> metaData, string whereOql);

        /// <summary>
        /// 同步关联字段
        /// </summary>
        /// <param name="withDetail">是否含表体</param>
        /// <param name="inspectPlanDTOs">要同步的DTO对象数组</param>
        void SyncReferenceProperties(bool withDetail, params InspectPlanDTO[] inspectPlanDTOs);
        /// <summary>
        /// 验证指定的默认值在检验项目允许的范围中
        /// </summary>
        /// <param name="inspectProjectDTO"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        bool ValidateDefaultValueRange(InspectProjectDTO inspectProjectDTO, string defaultValue);
        /// <summary>
        /// 验证指定的表体默认值在检验项目允许的表体范围中
        /// </summary>
        /// <param name="inspectProjectDTO"></param>
        /// <param name="detailDefaultValue"></param>
        /// <returns></returns>
        bool ValidateDetailDefaultValueRange(InspectProjectDTO inspectProjectDTO, string detailDefaultValue);
        /// <summary>
        /// 获取所有检验结果默认值列表
        /// </summary>
        /// <returns></returns>
        IList GetAllInspectResultEnumItemValueList();

        /// <summary>
        /// 进行数据设置时，如果遇到不可用的，那么就重置默认值
        /// </summary>
        /// <param name="inspectProjectDTO"></param>
        void ClearInspectProjectDisabledEnumItemDefaultValue(InspectProjectDTO inspectProjectDTO);

        /// <summary>
        /// The operation is chosen by name through a string, and the int returned is a count or
        /// status for the whole batch.
        /// </summary>
        int BatchProcessInspectPlan(List<int> idList, string operationName);
    }
}
