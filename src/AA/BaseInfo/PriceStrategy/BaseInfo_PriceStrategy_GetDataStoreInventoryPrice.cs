namespace AA.BaseInfo.PriceStrategy
{
    public partial class BaseInfo_PriceStrategy_GetDataStoreInventoryPrice
    {
        /// <summary>
        /// The reference data source the code-range boxes list, for the reference type of the
        /// price items chosen (e.g. "RefSalePriceItemDTO"): the type names its source; "" when the
        /// dialog offers no range.
        /// </summary>
        protected string listData(string refType)
        {
            return refType;
        }
    }
}
