namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// A list box: a select element showing ASP.NET's default of four rows.
    /// </summary>
    public class ListBox : ListControl
    {
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute("size", "4");
            base.AddAttributesToRender(writer);
        }
    }
}
