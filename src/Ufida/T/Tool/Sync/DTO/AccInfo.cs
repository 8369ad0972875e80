using System;

namespace Ufida.T.Tool.Sync.DTO
{
    /// <summary>
    /// GLSyncService 登录的账套信息: 账套([账套号])、账套号、登录日期、用户与密码
    /// </summary>
    [Serializable]
    public class AccInfo
    {
        public string Acc { get; set; }

        public string AccID { get; set; }

        public string LoginTime { get; set; }

        public string UserName { get; set; }

        public string UserPwd { get; set; }
    }
}
