namespace Account.Core
{
    using System;

    /// <summary>
    /// 调用所在的帐套，由开放接口按参数类型注入服务方法
    /// </summary>
    [Serializable]
    public class AccountInfo
    {
        public string AccountId { get; set; }

        public string AccNum { get; set; }
    }
}
