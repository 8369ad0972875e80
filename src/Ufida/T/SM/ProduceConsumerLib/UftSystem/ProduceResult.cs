namespace Ufida.T.SM.ProduceConsumerLib.UftSystem
{
    /// <summary>
    /// 同步结果：Code 为结果码 (失败时 "401"/"402")，Data 为附带的数据或异常
    /// </summary>
    public class ProduceResult
    {
        public string Code { get; set; }

        public string Message { get; set; }

        public object Data { get; set; }
    }
}
