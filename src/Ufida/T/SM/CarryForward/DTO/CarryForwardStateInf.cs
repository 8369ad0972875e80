using System;

namespace Ufida.T.SM.CarryForward.DTO
{
    /// <summary>
    /// 期间结转状态：结转中、撤销结转中、结转成功、结转失败时的提示（资源键）、是否成功、是否发生异常。
    /// </summary>
    [Serializable]
    public class CarryForwardStateInf
    {
        /// <summary>
        /// 状态提示（UA资源键）
        /// </summary>
        public string Message { get; set; } = string.Empty;

        /// <summary>
        /// 是否成功
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// 是否发生异常
        /// </summary>
        public bool OccurException { get; set; }
    }
}
