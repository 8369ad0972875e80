namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// The pricing mode an account option is set to (AccountInfo.GetPriceMode).
    /// </summary>
    public enum PriceMode
    {
    }
}
