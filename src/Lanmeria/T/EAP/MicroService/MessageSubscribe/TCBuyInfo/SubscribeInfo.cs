using System.Collections.Generic;

namespace Lanmeria.T.EAP.MicroService.MessageSubscribe.TCBuyInfo
{
    /// <summary>
    /// 服务订阅信息：一个应用的订阅，字段名同 CIA 接口返回的键
    /// </summary>
    public class SubscribeInfo
    {
        public Dictionary<string, object> authItems { get; set; }
        public string startDate { get; set; }
        public string appId { get; set; }
        public string status { get; set; }
        public string endDate { get; set; }
        public string type { get; set; }
        public string appName { get; set; }
        public string amount { get; set; }
        public List<SubscribeInfo> extraLicense { get; set; }
        public string subscribeId { get; set; }
        public string customAmount { get; set; }
        public string license { get; set; }
        public string displayName { get; set; }
        public string createTime { get; set; }
        public string subscribeType { get; set; }
        public string entId { get; set; }
        public string enterpriseName { get; set; }
        public string orgLanmeriaId { get; set; }
        public string subscribeStatus { get; set; }
        public string customUnitName { get; set; }
        public string customDisplayName { get; set; }
        public string isvId { get; set; }
        public string description { get; set; }
        public string orderId { get; set; }
    }
}
