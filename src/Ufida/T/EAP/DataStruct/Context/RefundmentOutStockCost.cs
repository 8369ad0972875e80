namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// The cost method of goods returned out of stock (AccountInfo.GetRefundmentOutStockCost).
    /// </summary>
    public enum RefundmentOutStockCost
    {
    }
}
