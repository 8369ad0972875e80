using System.Collections.Generic;

namespace Lanmeria.T.EAP.MicroService.MessageSubscribe.TCBuyInfo
{
    /// <summary>
    /// 企业服务订阅信息：CIA 按卡号返回的组织及其订阅的应用
    /// </summary>
    public class OrgSubscribeInfo
    {
        public string orgId { get; set; }

        public List<SubscribeInfo> entSubApps { get; set; }
    }
}
