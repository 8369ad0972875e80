//------------------------------------------------------------------------------
//
// This file was created by Resource code generation tool.
//
// Changes to this file may cause incorrect behavior and will be lost if
// the code is regenerated.
//
// Generate DateTime: 2017/1/4 11:53:29

using System;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.MessageCenter.DTO;
using Ufida.T.EAP.MessageCenter.Domain;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Domains;


namespace Ufida.T.AA.Interface
{
    /// <summary>
    /// 电商三期：电子代码设定应用服务
    /// </summary>
    public interface IECodeSetingService : IEntityService<ECodeSetingDTO>, IPrintCount<ECodeSetingDTO>, IEntityFindService<ECodeSetingDTO>
    {
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="eCodeSetingDTO"></param>
        void Update(ECodeSetingDTO eCodeSetingDTO);

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="eCodeSetingDTO"></param>
        void Save(ECodeSetingDTO eCodeSetingDTO);

        /// <summary>
        /// 获取电子代码设定DTO
        /// </summary>
        /// <returns></returns>
        ECodeSetingDTO GetECodeSetingDTO();

        /// <summary>
        /// 重新设定SKUCode
        /// </summary>
        void SetSKUCode();

        /// <summary>
        /// 重置缓存
        /// </summary>
        void ResetEcodeSetingCache();

        /// <summary>
        /// Overload of the parameterless SetSKUCode; the flag limits the SKU code to inventory and
        /// unit only.
        /// </summary>
        void SetSKUCode(bool isSkuCodeOnlyContainsInvAndUnit);
    }
}
