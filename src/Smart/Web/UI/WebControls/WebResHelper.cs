namespace Smart.Web.UI.WebControls
{
    /// <summary>
    /// The URL of a client resource of a control (its images and behaviours), in the folder its
    /// kind names: "img/asc.gif", "htc/smartgrid.htc".
    /// </summary>
    public static class WebResHelper
    {
        public static string GetUrl(System.Web.UI.Control control, string name, ResType type)
        {
            return type.ToString().ToLowerInvariant() + "/" + name;
        }
    }
}
