/*
 * Declares the service for InventoryFreeItemClassDTO records, adding a list-based lookup, a usage
 * check and a by-code query to the shared entity, print-count and find contracts.
 */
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
    public interface IInventoryFreeItemClassService :  IEntityService<InventoryFreeItemClassDTO>, IPrintCount<InventoryFreeItemClassDTO>, IEntityFindService<InventoryFreeItemClassDTO>
    {
        //获取IList
        List<object> FindInventoryFreeItemClassBCRetail(List<object> listDicst);

        /// <summary>
        /// 引用
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        bool IsUsedOfInventoryFreeItemClass(InventoryFreeItemClassDTO dto);

        /// <summary>
        /// Returns an untyped IList, unlike the List&lt;object&gt; lookup above, so callers must
        /// cast its items.
        /// </summary>
        IList GetInventoryFreeItemClassByCode(string name, bool isAsc);
    }
}
