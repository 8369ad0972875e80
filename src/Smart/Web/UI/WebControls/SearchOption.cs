namespace Smart.Web.UI.WebControls
{
    /// <summary>
    /// Where a SmartGrid searches; the client receives the lower-cased name.
    /// </summary>
    public enum SearchOption
    {
        Client
    }
}
