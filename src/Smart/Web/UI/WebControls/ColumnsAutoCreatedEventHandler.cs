using System;

namespace Smart.Web.UI.WebControls
{
    /// <summary>
    /// Told after a grid generated its columns from its data source.
    /// </summary>
    public delegate void ColumnsAutoCreatedEventHandler(object sender, EventArgs e);
}
