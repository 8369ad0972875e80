namespace Ufida.T.EAP.Content.Bottom.Interface
{
    /// <summary>
    /// The bottom bar of the desktop: what the account bought.
    /// </summary>
    public interface ICDBottomSet
    {
        ProductBuyInfo GetProductBuyInfo(string productIds);
    }
}
