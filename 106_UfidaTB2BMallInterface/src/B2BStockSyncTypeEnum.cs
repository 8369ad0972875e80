/*
 * Two stock sync types, pinned explicitly to the values 0 and 1.
 */
namespace Ufida.T.B2BMall.Interface
{
    /// <summary>
    /// b2b库存同步类型
    /// </summary>
    public enum B2BStockSyncTypeEnum
    {
        IntervalMinute = 0,

        IntervalDay = 1
    }
}
