namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// Writes one data item as a row: its position, the data key fields to write with it, and
    /// the item after it (null for the last).
    /// </summary>
    public delegate void DataBindDelegate(HtmlTextWriter output, object dataItem, int number, string[] dataKeyFields, object nextDataItem);
}
