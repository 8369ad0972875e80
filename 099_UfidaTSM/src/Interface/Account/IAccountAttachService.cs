using System;
using System.Collections.Generic;
using Ufida.T.SM.DTO.AccountInfo;
using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.SM.Interface.Account
{
    /// <summary>
    /// Per-device account attachment data.
    /// </summary>
    public interface IAccountAttachService
    {
        /// <summary>
        /// 获取帐套的相关信息，默认返回没有删除的帐套
        /// </summary>
        /// <Param name="device">终端设备类型 eg. mobile-移动端，web-Web端</Param>
        /// <returns>帐套相关信息的DTO集合</returns>
        List<AccountAttachDTO> Get(string device);


        /// <summary>
        /// 将账套附加信息保存到附加表
        /// </summary>
        /// <param name="accountid">账号</param>
        /// <param name="storeid">门店号</param>
        /// <param name="posid">设备号</param>
        void Add(Guid accountId, int storeId, int? posId, string device);

        /// <summary>
        /// Deletes by device, account and store; no posId is needed, unlike Add.
        /// </summary>
        void DeleteDevice(string device,Guid accountId, int storeId);
    }
}
