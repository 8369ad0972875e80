namespace ASP
{
    /// <summary>
    /// The application class of the site's Global.asax as the generated page classes name it
    /// (their ApplicationInstance property); the site's start itself is in Global.asax.
    /// </summary>
    public class global_asax : System.Web.HttpApplication
    {
    }
}
