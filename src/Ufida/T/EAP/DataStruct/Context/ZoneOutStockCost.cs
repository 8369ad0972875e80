namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// The cost method of goods taken out of stock by zone (AccountInfo.GetZoneOutStockCost).
    /// </summary>
    public enum ZoneOutStockCost
    {
    }
}
