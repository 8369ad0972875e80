namespace Smart.Web.UI.WebControls
{
    /// <summary>
    /// How the active cell of a SmartGrid behaves; the client receives the number unless it is SmartTable.
    /// </summary>
    public enum ActiveMode
    {
        Edit,
        SmartTable
    }
}
