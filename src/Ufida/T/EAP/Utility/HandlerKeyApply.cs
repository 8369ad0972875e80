namespace Ufida.T.EAP.Utility
{
    using System;

    /// <summary>
    /// 错误码的编码
    /// </summary>
    public static class HandlerKeyApply
    {
        /// <summary>
        /// 数字错误码（非数字时为null）和错误码本身
        /// </summary>
        public static Tuple<int?, string> GetCodeNCodeMessage(string errorCode)
        {
            int code;
            return Tuple.Create(int.TryParse(errorCode, out code) ? (int?)code : null, errorCode);
        }
    }
}
