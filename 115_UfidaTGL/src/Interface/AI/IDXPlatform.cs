using System.Collections.Generic;
using Ufida.T.SM.DTO;

namespace Ufida.T.GL.Interface.AI
{
    /// <summary>
    /// 异步请求定义
    /// </summary>
    public interface IDXPlatform
    {
        /// <summary>
        /// 打开或跳转平台应用
        /// </summary>
        void OpenApp(B2BPlatformAppEnum appEnum, string appId);

        /// <summary>
        /// 授权商业伙伴使用应用
        /// </summary>
        ResultDTOO AuthorizePartnerUseApp(List<B2BPlatformPartnerDTO> partnerDtos, B2BPlatformAppEnum appEnum);
        /// <summary>
        /// 取消授权商业伙伴使用应用
        /// </summary>
        ResultDTOO CancelPartnerUseApp(List<int> partnerIds, B2BPlatformAppEnum appEnum);
    }
}
