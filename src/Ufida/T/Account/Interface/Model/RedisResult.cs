namespace Ufida.T.Account.Interface.Model
{
    using System;

    /// <summary>
    /// 读Redis的结果或异常
    /// </summary>
    public class RedisResult<T>
    {
        public T Result { get; set; }

        public Exception Exception { get; set; }
    }
}
