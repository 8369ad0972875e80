using Ufida.T.EAP.DataStruct;
using System;
using System.Collections.Generic;

namespace Ufida.T.GL.Interface.AI
{
    public interface IDXMultiUnit
    {
        /// <summary>
        /// 企业云平台是否已有企业开启过多计量单位功能
        /// </summary>
        /// <returns></returns>
        bool HasEnabledMU();

        /// <summary>
        /// 推送可开启多计量单位的存货到企业云平台
        /// </summary>
        void PushInvCanEnableMU();
        /// <summary>
        /// Starts the same push as PushInvCanEnableMU but asynchronously. A caller cannot assume it
        /// has finished when this returns.
        /// </summary>
        void AsyncPushInvCanEnableMU();

        /// <summary>
        /// 获取 已开启多计量单位 的存货编码
        /// </summary>
        /// <returns></returns>
        List<string> GetInvCodesOfEnabledMU();

        /// <summary>
        /// 从指定的invIds中获取 已开启多计量单位的存货Ids
        /// </summary>
        /// <param name="invIds"></param>
        /// <returns></returns>
        List<string> GetInvIdsOfEnabledMU(List<string> invIds);

        /// <summary>
        /// 推送所有已启用多计量单位的存货到企业云平台，让企业云平台全部计里出来
        /// </summary>
        void AsyncEnableAllInvMU();

        /// <summary>
        /// 再次推送可开启多计量单位的存货（无则推送二个）至企业云平台，让企业云平台重新计算商城存货的多计量单位相关信息
        /// </summary>
        void SyncDiff();
        /// <summary>
        /// 获取期间区间内合法的（存货与偶尔单位均启用多计量单位）SkuId对应的编码Dic
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        Dictionary<string, string> GetRecentEnabledMUSkuId_InvCodeDic(DateTime? startDate, DateTime? endDate);

        /// <summary>
        /// 删除后处理
        /// </summary>
        /// <param name="inventoryCodes"></param>
        void AfterDeleteB2BInventory(string[] inventoryCodes);
    }
}
