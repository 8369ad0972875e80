namespace Ufida.T.ST.Interface
{
    /// <summary>
    /// 销售出库单服务
    /// </summary>
    public interface ISaleDispatch : IReceiveAndDispatch
    {
    }
}
