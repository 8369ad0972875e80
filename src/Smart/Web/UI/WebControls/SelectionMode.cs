namespace Smart.Web.UI.WebControls
{
    /// <summary>
    /// How many rows of a SmartGrid can be selected; the client receives the number.
    /// </summary>
    public enum SelectionMode
    {
        Single,
        Multiple
    }
}
