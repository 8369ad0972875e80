<%@ WebHandler Language="C#" Class="TpJs" %>
// The site's base script (tp.js), which EapTipHandler (001) adds to every page after the Common
// texts and pages such as 041's include. The framework scripts it hands out do not ship, so it
// answers an empty script.
using System.Web;

public class TpJs : IHttpHandler
{
    public bool IsReusable
    {
        get { return true; }
    }

    public void ProcessRequest(HttpContext context)
    {
        context.Response.ContentType = "text/javascript";
    }
}
