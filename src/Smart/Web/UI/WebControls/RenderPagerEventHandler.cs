using System;
using Lanmeria.EAP.TSystem.Web.UI;

namespace Smart.Web.UI.WebControls
{
    /// <summary>
    /// Writes a grid's pager; returning true means it was written and the default links are left out.
    /// </summary>
    public delegate bool RenderPagerEventHandler(HtmlTextWriter output, object sender, EventArgs e);
}
