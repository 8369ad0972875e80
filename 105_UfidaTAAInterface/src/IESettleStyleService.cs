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
    /// 平台付款方式应用服务
    /// </summary>
    public interface IESettleStyleService : IEntityService<ESettleStyleDTO>, IPrintCount<ESettleStyleDTO>, IEntityFindService<ESettleStyleDTO>
    {
        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        ESettleStyleDTO GetInstance();

        /// <summary>
        /// 批量 删除
        /// </summary>
        /// <param name="ESettleStyleIds"></param>
        void Deletes(IList<Object> ESettleStyleIds);
        /// <summary>
        /// 查找列表
        /// </summary>
        /// <param name="whereOql"></param>
        /// <returns></returns>
        IList FindList(string whereOql);

        /// <summary>
        /// 查找列表
        /// </summary>
        /// <param name="whereOql"></param>
        /// <returns></returns>
        UFTable FindTable(string whereOql);
       /// <summary>
        /// 根据付款方式编码查找payment接口返回的结算方式ID,Name列表
       /// </summary>
        /// <param name="enumid"></param>
        /// <returns></returns>
        List<SettleStyleDTO> GetSettleStyleListByEplatFormSettleStyleCode(string enumid);
        /// <summary>
        /// 根据结算方式编码查找payment接口返回的付款方式ID,Name列表
        /// </summary>
        /// <param name="settlestylecode"></param>
        /// <returns></returns>
        List<EnumItem> GetEplatFormSettleStyleListSettleStyleCode(string settlestylecode);
        /// <summary>
        /// 根据电商付款方式查找资金账号
        /// </summary>
        /// <param name="enumid"></param>
        /// <returns></returns>
        List<BankAccountDTO> GetBankAccountListByEplatFormSettleStyleID(string enumid);
       
    }
}
