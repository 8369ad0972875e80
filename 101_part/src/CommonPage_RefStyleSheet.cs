using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class CommonPage_RefStyleSheet : System.Web.UI.UserControl
{
    /// <summary>
    /// Starts empty so that OnPreRender can tell no theme was assigned and fill in the default.
    /// </summary>
    private String _themes = String.Empty;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }

    /// <summary>
    /// 样式内容
    /// </summary>
    public String Themes
    {
        get { return _themes; }
        set { _themes = value; }
    }

    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);
        // A hidden control skips the default, so its Themes stays empty.
        if (!this.Visible)
        {
            return;
        }

        // Only an exact empty string gets "Ufida". A value set before pre-render is kept, and a
        // null from the setter stays null.
        if (Themes == String.Empty)
        {
            Themes = "Ufida";
        }
    }
}
