//------------------------------------------------------------------------------
//
// This file was created by Resource code generation tool.
//
// Changes to this file may cause incorrect behavior and will be lost if
// the code is regenerated.
//
// Generate DateTime: 2017/6/17 11:57:03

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
    public interface IInspectProjectService :  IEntityService<InspectProjectDTO>, IPrintCount <InspectProjectDTO>, IEntityFindService<InspectProjectDTO>
    {
        /// <summary>
        /// Normal create; the import overloads below are kept separate for result range imports.
        /// </summary>
        void Create(InspectProjectDTO inspectProjectDTO);
        /// <summary>
        /// Saves changes to an existing inspection project.
        /// </summary>
        void Update(InspectProjectDTO inspectProjectDTO);
        /// <summary>
        /// Despite the parameter name, the list type is object, so callers may pass ids or DTOs.
        /// </summary>
        void Deletes(IList<object> inspectProjectDTOs);

        /// <summary>
        /// Returns the end node for the given node value, both as strings.
        /// </summary>
        string GetEndNode(string NodeValue);

        /// <summary>
        /// The where clause is OQL text passed through as given.
        /// </summary>
        IList FindList(string whereOql);

        /// <summary>
        /// 同一块名称是否从数据库中重复
        /// </summary>
        /// <param name="projectDTO"></param>
        /// <param name="status">0：表示新增.
        /// 1：表示修改</param>
        /// <returns></returns>
        bool IsNameExisted(InspectProjectDTO projectDTO, int status);
              
        /// <summary>
        /// Create path used when importing result ranges, separate from the normal Create.
        /// </summary>
        void CreateForInspectProjectResultRangeImport(InspectProjectDTO inspectProjectDTO);
        /// <summary>
        /// Like the method above, but for detail (body) result ranges.
        /// </summary>
        void CreateForInspectProjectDetailResultRangeImport(InspectProjectDTO inspectProjectDTO);
    }
}
