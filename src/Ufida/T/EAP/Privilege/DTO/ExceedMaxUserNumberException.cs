using System;

namespace Ufida.T.EAP.Privilege.DTO
{
    /// <summary>
    /// 用户数超过许可的最大用户数：保存用户或角色时由用户、角色服务抛出。
    /// </summary>
    [Serializable]
    public class ExceedMaxUserNumberException : Exception
    {
        public ExceedMaxUserNumberException(string message)
            : base(message)
        {
        }
    }
}
