/*
 * Reads Action, VoucherCode and solutionid from the request, builds a controller context that
 * points back at this page, and loads the controller type that Action names. GetController
 * URL-decodes all three values and rejects, with HTTP 400, any Action that is not a dotted
 * identifier. It then prefixes Action with a fixed namespace and assembly name before loading.
 * CollectControls publishes four of the controls that the page builder assigns to the protected
 * fields.
 */
using System;
using System.Web.SessionState;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Profile;
using Ufida.T.BAP.Web.Base;
using Ufida.T.BAP.Web.Config;
using Ufida.T.BAP.Base.Util;



public class MP_MRP_Common_OptionPage_Option : MelverelPage, IRequiresSessionState
{
    /// <summary>
    /// These fields stay null here; the derived page's builder methods fill them while the control
    /// tree is built.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlGenericControl voucherContainer;
    protected Button Ok;
    protected Button Cancel;
    protected System.Web.UI.HtmlControls.HtmlGenericControl footContainer;
    protected PlaceHolder onlineTips;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    private string action;
    private string voucherCode;
    private string idSolution;

    protected DefaultProfile Profile { get { return (DefaultProfile)Context.Profile; } }
    protected ASP.global_asax ApplicationInstance { get { return ((ASP.global_asax)(Context.ApplicationInstance)); } }
    public string Action { get { return action; } set { action = value; } }
    public string VoucherCode { get { return voucherCode; } set { voucherCode = value; } }
    public string IdSolution { get { return idSolution; } set { idSolution = value; } }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Values are taken raw, without URL decoding; GetController overwrites all three with
        // decoded versions.
        Action = Request["Action"];
        VoucherCode = Request["VoucherCode"];
        IdSolution = Request["solutionid"];
    }

    protected override ControllerContext GetControllerContext()
    {
        ControllerContext ctx = new ControllerContext();
        ctx.View = this;
        // Each configuration element that is still null is replaced with an empty default, so the
        // returned context never carries a null module, subsystem or controller element.
        if (null == ctx.ConfigModule)
        {
            ctx.ConfigModule = new ModuleElement();
        }
        if (null == ctx.ConfigSubsystem)
        {
            ctx.ConfigSubsystem = new SubsystemElement();
        }
        if (null == ctx.ConfigController)
        {
            ctx.ConfigController = new ControllerElement();
        }
        return ctx;
    }

    protected override IController GetController(ControllerContext ctx)
    {
        Action = Server.UrlDecode(Request["Action"]);
        VoucherCode = Server.UrlDecode(Request["VoucherCode"]);
        IdSolution = Server.UrlDecode(Request["solutionid"]);
        // Examples: "Ab.Cd_1" passes, while "Ab..Cd", "1Ab", "Ab-Cd", an empty value or a missing
        // value all fail.
        if (!IsTypeName(Action))
        {
            throw new HttpException(400, "Invalid action.");
        }
        // For an Action of "X.Y", the requested type is the fixed prefix followed by "X.Y", then a
        // comma and the assembly name.
        return Loader.LoadObjectByType<IController>("Ufida.T.MP.UIP." + Action + ",Ufida.T.MP.UIP");
    }

    /// <summary>
    /// Accepts only dot-separated segments. Each segment must be non-empty, start with a letter or
    /// underscore, and contain only letters, digits and underscores; char.IsLetter accepts any
    /// Unicode letter.
    /// </summary>
    private static bool IsTypeName(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return false;
        }
        foreach (string part in name.Split('.'))
        {
            if (part.Length == 0 || !(char.IsLetter(part[0]) || part[0] == '_'))
            {
                return false;
            }
            foreach (char c in part)
            {
                if (!char.IsLetterOrDigit(c) && c != '_')
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// The two button keys, "btnOK" and "btnCancle", differ from the control IDs "Ok" and "Cancel".
    /// Dictionary.Add throws if a key is duplicated.
    /// </summary>
    protected override Dictionary<string, Control> CollectControls()
    {
        Dictionary<string, Control> nameToControl = new Dictionary<string, Control>();
        nameToControl.Add("voucherContainer", voucherContainer);
        nameToControl.Add("footContainer", footContainer);
        nameToControl.Add("btnOK", Ok);
        nameToControl.Add("btnCancle", Cancel);
        return nameToControl;
    }
}
