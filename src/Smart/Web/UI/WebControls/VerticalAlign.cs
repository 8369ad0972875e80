namespace Smart.Web.UI.WebControls
{
    /// <summary>
    /// Vertical alignment of a column's cells; the client receives the lower-cased name.
    /// </summary>
    public enum VerticalAlign
    {
        Middle
    }
}
