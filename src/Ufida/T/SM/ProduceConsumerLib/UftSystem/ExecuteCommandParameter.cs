using System.Collections.Generic;

namespace Ufida.T.SM.ProduceConsumerLib.UftSystem
{
    /// <summary>
    /// 同步执行的语句及其参数 (键为语句中去掉 @ 的参数名)
    /// </summary>
    public class ExecuteCommandParameter
    {
        public string Sql { get; set; }

        public Dictionary<string, object> Parameters { get; set; }
    }
}
