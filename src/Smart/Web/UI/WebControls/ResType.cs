namespace Smart.Web.UI.WebControls
{
    /// <summary>
    /// The kind of a client resource of the grid, which names its folder.
    /// </summary>
    public enum ResType
    {
        Htc,
        Img
    }
}
