using System;
using System.Runtime.Serialization;

namespace Ufida.T.ME.DTO
{
    /// <summary>
    /// 微信营销对象
    /// </summary>
    [Serializable]
    [DataContract]
    public class WeChatMarketingEntity
    {
        /// <summary>
        /// 会员品牌名称
        /// </summary>
        [DataMember]
        public string OrgName { get; set; }
        /// <summary>
        /// 会员品牌简称
        /// </summary>
        [DataMember]
        public string OrgAliaName { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        [DataMember]
        public string PhoneNum { get; set; }
        /// <summary>
        /// 长沙平台账号
        /// </summary>
        [DataMember]
        public string UserName { get; set; }
        /// <summary>
        /// 长沙平台密码
        /// </summary>
        [DataMember]
        public string UserPwd { get; set; }
        /// <summary>
        /// 长沙组织ID
        /// </summary>
        [DataMember]
        public string OrgId { get; set; }
        /// <summary>
        /// 调用来源
        /// </summary>
        [DataMember]
        public string CallSource { get; set; }
        /// <summary>
        /// 状态值
        /// </summary>
        [DataMember]
        public string OrgState { get; set; }
        /// <summary>
        /// 租户Id
        /// </summary>
        [DataMember]
        public string TenantId { get; set; }
        /// <summary>
        /// 判断是否是新注册的还是已存在的
        /// </summary>
        [DataMember]
        public bool IsExist { get; set; }
    }

    /// <summary>
    /// 微信结果对象
    /// </summary>
    [Serializable]
    [DataContract]
    public class WeChatMarketingOpenResult
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        [DataMember]
        public bool IsSuccess { get; set; }
        /// <summary>
        /// 返回失败原因
        /// </summary>
        [DataMember]
        public string ErrorMsg { get; set; }
    }
}
