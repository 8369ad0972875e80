namespace Smart.Web.UI.WebControls
{
    /// <summary>
    /// Sees, and may replace, the data XML a grid's client posted back before the grid parses it.
    /// </summary>
    public delegate void ClientDataParsingEventHandler(object sender, ClientDataParsingEventArgs e);
}
