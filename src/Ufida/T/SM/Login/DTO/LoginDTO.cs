namespace Ufida.T.SM.Login.DTO
{
    using System;

    /// <summary>
    /// 登录结果
    /// </summary>
    [Serializable]
    public class LoginDTO
    {
        /// <summary>
        /// 登录流水号（token）
        /// </summary>
        public string SerialNumber { get; set; }
    }
}
