//------------------------------------------------------------------------------
//
// This file was created by Resource code generation tool.
//
// Changes to this file may cause incorrect behavior and will be lost if
// the code is regenerated.
//
// Generate DateTime: 2017/6/17 11:57:31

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
    ///  应用服务：实体服务业务接口
    /// </summary>
    public interface IInspectPlanClassService : IEntityService<InspectPlanClassDTO>, IPrintCount<InspectPlanClassDTO>, IEntityFindService<InspectPlanClassDTO>
    {
        /// <summary>
        /// 根据当前登录用户获取其市场组织
        /// </summary>
        MarketingOrganDTO GetMarketByCurrentLogInUser();

        /// <summary>
        /// Unlike the single-argument FindList in other services, the caller also chooses which
        /// fields to select.
        /// </summary>
        IList FindList(string selectedField, string whereOql);
        /// <summary>
        /// The id is passed as a string; returns whether the current user is authorised for that
        /// record.
        /// </summary>
        bool HasAuthoritedForId(string id);
    }
}
