namespace Ufida.T.SM.ProduceConsumerLib.UftSystem
{
    /// <summary>
    /// 同步请求的操作类型
    /// </summary>
    public enum UscState
    {
        ExecuteCommand,
        StoredProcedure,
        Insert
    }
}
