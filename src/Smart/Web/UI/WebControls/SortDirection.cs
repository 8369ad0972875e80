namespace Smart.Web.UI.WebControls
{
    /// <summary>
    /// The sort direction of a column; anything but None and Asc is written as DESC.
    /// </summary>
    public enum SortDirection
    {
        None,
        Asc,
        Desc
    }
}
