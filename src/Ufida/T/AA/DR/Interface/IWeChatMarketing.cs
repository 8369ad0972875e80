using System.Collections.Generic;
using Ufida.T.ME.DTO;

namespace Ufida.T.AA.DR.Interface
{
    /// <summary>
    /// 微信营销(U会员)接口设置
    /// </summary>
    public interface IWeChatMarketing
    {
        /// <summary>
        /// 网络加入开关状态
        /// </summary>
        bool GetNetJionState();

        WeChatMarketingEntity GetOpenInfo();

        WeChatMarketingOpenResult Open(WeChatMarketingEntity openInfo);

        WeChatMarketingOpenResult Close();

        List<WeChatMarketingEntity> GetOrgAliaNameList(WeChatMarketingEntity openInfo);
    }
}
