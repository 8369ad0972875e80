namespace Smart.Web.UI.WebControls
{
    /// <summary>
    /// Where a SmartGrid sorts; the client receives the lower-cased name (SortOption="0" in markup is Client).
    /// </summary>
    public enum SortOption
    {
        Client
    }
}
