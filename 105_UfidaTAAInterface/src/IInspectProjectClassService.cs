//------------------------------------------------------------------------------
//
// This file was created by Resource code generation tool.
//
// Changes to this file may cause incorrect behavior and will be lost if
// the code is regenerated.
//
// Generate DateTime: 2017/6/17 11:57:17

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
    public interface IInspectProjectClassService : IEntityService<InspectProjectClassDTO>, IPrintCount<InspectProjectClassDTO>, IEntityFindService<InspectProjectClassDTO>
    {
        /// <summary>
        /// 获取检验项目定义下面的检验项目列表
        /// </summary>
        IList<InspectProjectDTO> GetProjectBelow();

        /// <summary>
        /// The hasParent flag changes the where clause that is built for the project class
        /// reference.
        /// </summary>
        string GetProjectClassRefWhere(bool hasParent);

        /// <summary>
        /// 根据当前登录用户获取其市场组织
        /// </summary>
        MarketingOrganDTO GetMarketByCurrentLogInUser();
        /// <summary>
        /// The id is a string; returns whether the current user is authorised for that class.
        /// </summary>
        bool HasAuthoritedForId(string id);
        /// <summary>
        /// Note the argument order: selected fields come first, then the where clause.
        /// </summary>
        IList FindList(string selectedField, string whereOql);
        /// <summary>
        /// 当前分类下是否有检验项目存在
        /// </summary>
        bool IsExistProjectUnderProjectClassByID(object id);
    }
}
