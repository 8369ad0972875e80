namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// The cost method of goods taken into stock (AccountInfo.GetInStockCost).
    /// </summary>
    public enum InStockCost
    {
    }
}
