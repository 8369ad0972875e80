//------------------------------------------------------------------------------
//
// This file was created by Resource code generation tool.
//
// Changes to this file may cause incorrect behavior and will be lost if
// the code is regenerated.
//
// Generate DateTime: 2017年3月23日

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
    /// 工序参数接口衣
    /// </summary>
    public interface IInventoryProcessUpdateParamsService : IEntityService<InventoryProcessUpdateParamsDTO>, IPrintCount<InventoryProcessUpdateParamsDTO>, IEntityFindService<InventoryProcessUpdateParamsDTO>
    {
        /// <summary>
        /// 修改单据
        /// </summary>
        /// <param name="whereOql"></param>
        /// <param name="dto"></param>
        void Updates(string whereOql, InventoryProcessUpdateParamsDTO dto);
    }
}
