namespace Smart.Web.UI.WebControls
{
    /// <summary>
    /// Where a column's editor is shown: in the cell (Embedding, 0 in markup), or in the hidden
    /// editor container the grid writes for pop-up editors (PopUp, a column's default).
    /// </summary>
    public enum EditMode
    {
        Embedding,
        PopUp
    }
}
