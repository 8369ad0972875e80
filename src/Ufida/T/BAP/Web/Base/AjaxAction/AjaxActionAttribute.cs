using System;

namespace Ufida.T.BAP.Web.Base.AjaxAction
{
    /// <summary>
    /// Marks a controller's method (void, taking the AjaxActionContext) that runs the Ajax action
    /// of its name, with or without the "Action" ending (LoadDataAction: "LoadData").
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class AjaxActionAttribute : System.Attribute
    {
    }
}
