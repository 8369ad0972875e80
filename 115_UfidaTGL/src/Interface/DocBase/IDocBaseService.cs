/*
 * Generic base contract for any DTO type M with a public parameterless constructor. It adds
 * property syncing, a cash-flow check, a deficit check, an account dictionary lookup and a
 * table-name replacement switch to IVoucherService<M>.
 */
using System.Collections.Generic;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;


namespace Ufida.T.GL.Interface.DocBase
{
    public interface IDocBaseService<M> : IVoucherService<M> where M : Ufida.T.EAP.Domains.DTO, new()
    {
        /// <summary>
        /// 同步凭证/模板/引入模板属性值
        /// </summary>
        /// <param name="dto"></param>
        void SyncReferenceProperty(M dto);

        bool IsCashFlowDoc(M docDto);

        UFTable DeficitCheck(M dto);

        Dictionary<string, Ufida.T.EAP.Domains.DTO> GetAccDic(string[] idinventory, string dtoType);

        void SetNeedReplaceTableNames(bool need);
    }
}
